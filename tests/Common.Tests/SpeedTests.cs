/*
 * Tests Speed: conversion among knots, km/h, m/s and mph; printing; and the operators and Travel
 * overloads that give any one of distance, speed and time from the other two.
 */
using Xunit;

namespace Torrimex.Navsuite.Geo.Tests
{
    public class SpeedTests
    {
        [Fact]
        public void UnitsAndPrint()
        {
            Assert.Equal(18.52, Speed.Knots(10).InKPH, 9);
            Assert.Equal(10.0, Speed.KPH(18.52).InKnots, 9);
            // One knot is 1852 m per 3600 s.
            Assert.Equal(1852.0 / 3600.0, Speed.Knots(1).InMetersPerSecond, 9);
            Assert.Equal(1.0, Speed.MetersPerSecond(1852.0 / 3600.0).InKnots, 9);
            Assert.Equal(1.150779, Speed.Knots(1).InMilePerHour, 6);
            Assert.Equal(1.0, Speed.MilesPerHour(1.150779).InKnots, 6);
            Assert.Equal("12.0kn", Speed.Knots(12).ToString());
        }

        [Fact]
        public void TravelGivesEachFromTheOtherTwo()
        {
            Assert.Equal(120.0, (Speed.Knots(12) * Duration.Hours(10)).InNM, 9);
            Assert.Equal(120.0, (Duration.Hours(10) * Speed.Knots(12)).InNM, 9);
            // Dividing a distance by a speed gives a time: 120 NM / 12 kn = 10 h. Dividing it by a
            // time gives a speed: 120 NM / 10 h = 12 kn.
            Assert.Equal(10.0, (Distance.NM(120) / Speed.Knots(12)).InHours, 9);
            Assert.Equal(12.0, (Distance.NM(120) / Duration.Hours(10)).InKnots, 9);
            Assert.Equal(120.0, Speed.Knots(12).Travel(Duration.Hours(10)).InNM, 9);
            Assert.Equal(10.0, Speed.Knots(12).Travel(Distance.NM(120)).InHours, 9);
            // The course of 45 degrees does not enter the distance; 12 kn for 10 h is still 120
            // NM.
            Assert.Equal(120.0, new Vector(45, 12).Travel(Duration.Hours(10)).InNM, 9);
        }
    }
}
