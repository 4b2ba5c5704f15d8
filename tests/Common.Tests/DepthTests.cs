/*
 * Tests Depth: conversion among meters, feet, fathoms and yards; addition and subtraction;
 * explicit casts to and from Distance; printing; and the Unknown marker.
 */
using Xunit;

namespace Torrimex.Navsuite.Geo.Tests
{
    public class DepthTests
    {
        [Fact]
        public void UnitsArithmeticAndConversion()
        {
            Assert.Equal(30.48, Depth.Feet(100).InMeters, 9);
            Assert.Equal(18.288, Depth.Fathoms(10).InMeters, 9);
            Assert.Equal(1.0, Depth.Meters(0.9144).InYards, 9);
            Assert.Equal(0.9144, Depth.Yards(1).InMeters, 9);
            Assert.Equal(100.0, Depth.Meters(30.48).InFeet, 9);
            Assert.Equal(10.0, Depth.Meters(18.288).InFathoms, 9);

            Assert.Equal(7.0, (Depth.Meters(5) + Depth.Meters(2)).InMeters);
            Assert.Equal(3.0, (Depth.Meters(5) - Depth.Meters(2)).InMeters);
            // The casts keep the length in meters, so 1852 m of depth is exactly 1 NM of distance.
            Assert.Equal(1.0, ((Distance)Depth.Meters(1852)).InNM, 9);
            Assert.Equal(1852.0, ((Depth)Distance.NM(1)).InMeters, 9);
            // Depth prints with one decimal, so 12.34 m shows as 12.3m.
            Assert.Equal("12.3m", Depth.Meters(12.34).ToString());
        }

        [Fact]
        public void UnknownIsKnownAsUnknown()
        {
            Assert.True(Depth.Unknown.IsUnknown());
            // Zero is a real depth and must not be taken for the Unknown marker.
            Assert.False(Depth.Zero.IsUnknown());
        }
    }
}
