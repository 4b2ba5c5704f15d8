/*
 * Tests Distance: unit conversion, arithmetic, sorting, the way CompareTo treats null, parsing of
 * unit suffixes and printing.
 */
using System.Collections.Generic;
using Xunit;

namespace Torrimex.Navsuite.Geo.Tests
{
    public class DistanceTests
    {
        [Fact]
        public void UnitsAndArithmetic()
        {
            Assert.Equal(1852.0, Distance.NM(1).InMeters, 9);
            Assert.Equal(1.0, Distance.KM(1.852).InNM, 9);
            Assert.Equal(1.0, Distance.Meters(1852).InNM, 9);
            Assert.Equal(1.150779, Distance.NM(1).InSM, 6);
            Assert.Equal(1.0, Distance.SM(1.150779).InNM, 6);
            Assert.Equal(2025.372, Distance.NM(1).InYards, 3);
            Assert.Equal(1.0, Distance.Yards(2025.372).InNM, 6);
            Assert.Equal(6076.115, Distance.NM(1).InFeet, 3);
            Assert.Equal(1.0, Distance.Feet(6076.115).InNM, 6);
            // InRad divides by a 6371 km radius, so 6371 km is one radian of arc.
            Assert.Equal(1.0, Distance.KM(6371).InRad, 9);

            Assert.Equal(5.0, (Distance.NM(3) + Distance.NM(2)).InNM);
            Distance d = Distance.NM(3) - Distance.NM(5);
            Assert.Equal(-2.0, d.InNM);
            // Abs changes d in place, turning -2 NM into 2 NM.
            d.Abs();
            Assert.Equal(2.0, d.InNM);
            Assert.Equal(6.0, (2.0 * Distance.NM(3)).InNM, 9);

            List<Distance> list = new List<Distance> { Distance.NM(3), Distance.NM(1), Distance.NM(2) };
            // Sort works through Distance's own comparison, giving ascending order by length.
            list.Sort();
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, list.ConvertAll(x => x.InNM));
        }

        [Fact]
        public void CompareToCountsNullAsZero()
        {
            // A null argument compares as zero, so the sign of the receiver decides: -1 NM gives
            // -1, Zero gives 0, and Duration behaves the same way with 1 s giving 1.
            Assert.Equal(-1, Distance.NM(-1).CompareTo(null));
            Assert.Equal(0, Distance.Zero.CompareTo(null));
            Assert.Equal(1, Duration.Seconds(1).CompareTo(null));
        }

        [Fact]
        public void ParsesEachUnitAndPrints()
        {
            Assert.Equal(120.0, Distance.Parse("120nm").InNM, 9);
            Assert.Equal(3.0, Distance.Parse("3mi").InSM, 9);
            Assert.Equal(2.0, Distance.Parse("2km").InKM, 9);
            Assert.Equal(500.0, Distance.Parse("500m").InMeters, 9);
            Assert.Equal(100.0, Distance.Parse("100yds").InYards, 9);
            Assert.Equal(100.0, Distance.Parse("100ft").InFeet, 9);
            // ToString prints nautical miles and then kilometers: 120 × 1.852 = 222.240 km.
            Assert.Equal("120nm 222.240km", Distance.NM(120).ToString());
        }

        [Fact]
        public void ParseWithoutUnitGivesZero()
        {
            // Text with no unit suffix gives Zero and does not throw.
            Assert.Equal(Distance.Zero, Distance.Parse("120"));
        }
    }
}
