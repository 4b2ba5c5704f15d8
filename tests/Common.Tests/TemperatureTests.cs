/*
 * Tests Temperature: conversion among Celsius, Fahrenheit and Kelvin; the Unknown marker; and
 * printing.
 */
using Xunit;

namespace Torrimex.Navsuite.Geo.Tests
{
    public class TemperatureTests
    {
        [Fact]
        public void UnitsUnknownAndPrint()
        {
            // 100 × 9/5 + 32 = 212.
            Assert.Equal(212.0, Temperature.Celsius(100).InFahrenheit, 9);
            Assert.Equal(0.0, Temperature.Fahrenheit(32).InCelsius, 9);
            Assert.Equal(0.0, Temperature.Kelvin(273.15).InCelsius, 9);
            Assert.Equal(273.15, Temperature.Celsius(0).InKelvin, 9);
            Assert.True(Temperature.Unknown.IsUnknown());
            // -40 is a real reading, so it must not be taken for the Unknown marker.
            Assert.False(Temperature.Celsius(-40).IsUnknown());
            Assert.Equal("21.5°C", Temperature.Celsius(21.5).ToString());
        }
    }
}
