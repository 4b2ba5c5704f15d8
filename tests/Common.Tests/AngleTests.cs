/*
 * Tests Angle in several ways: reading back across degrees, radians, an Nrm integer unit and a
 * 4096-step circle; building from degrees, minutes and seconds; wrapping arithmetic on the circle;
 * and splitting into parts and printing.
 */
using System;
using Xunit;

namespace Torrimex.Navsuite.Geo.Tests
{
    public class AngleTests
    {
        [Fact]
        public void UnitsReadBackInEachUnit()
        {
            Assert.Equal(Math.PI / 2, Angle.Deg(90).InRad, 12);
            Assert.Equal(180.0, Angle.Rad(Math.PI).InDeg, 12);
            Assert.Equal(90.0, Angle.Nrm(1 << 30).InDeg, 12);
            Assert.Equal(1 << 30, Angle.Deg(90).InNrm);
            // With 90 degrees at 2^30 a full turn is 2^32, so Nrm wraps into the signed 32-bit
            // range and 270 degrees reads back as -90 degrees, that is -(1 << 30).
            Assert.Equal(-(1 << 30), Angle.Deg(270).InNrm);
            Assert.Equal(90.0, Angle.Circle4096(1024).InDeg, 12);
            Assert.Equal(1024, Angle.Deg(90).InC4096);
            // 12 + 30/60 + 36/3600 = 12.51, and the final bool gives the sign, so false yields
            // -12.5 in the next line.
            Assert.Equal(12.51, new Angle(12, 30, 36.0, true).InDeg, 12);
            Assert.Equal(-12.5, new Angle(12, 30.0, false).InDeg, 12);
        }

        [Fact]
        public void NegativeMinutesOrSecondsAreRefused()
        {
            Assert.Throws<ArgumentException>(() => new Angle(12, -1, 0.0, true));
            Assert.Throws<ArgumentException>(() => new Angle(12, 0, -1.0, true));
            Assert.Throws<ArgumentException>(() => new Angle(12, -1.0, true));
        }

        [Fact]
        public void CircularArithmetic()
        {
            Angle a = Angle.Deg(-90);
            // To360, To180 and Abs change the angle in place, so each assertion sees the result of
            // the call before it.
            a.To360();
            Assert.Equal(270.0, a.InDeg);
            a.To180();
            Assert.Equal(-90.0, a.InDeg);
            a.Abs();
            Assert.Equal(90.0, a.InDeg);

            // Diff takes the short way across north: 350 to 10 is 20 degrees, not 340.
            Assert.Equal(20.0, Angle.Diff(Angle.Deg(350), Angle.Deg(10)).InDeg, 12);
            Angle heading = Angle.Deg(350);
            heading.Rotate(Angle.Deg(20));
            Assert.Equal(10.0, heading.InDeg, 12);
            Assert.Equal(270.0, Angle.Deg(90).Opposite().InDeg);
            Assert.Equal(50.0, (Angle.Deg(20) + Angle.Deg(30)).InDeg);
            // Binary operators wrap their result into 0..360, so -30 reads 330, while unary minus
            // below leaves -20 as it is.
            Assert.Equal(330.0, (Angle.Deg(-10) - Angle.Deg(20)).InDeg);
            Assert.Equal(-20.0, (-Angle.Deg(20)).InDeg);
            Assert.True(Angle.Deg(-90).Equals(Angle.Deg(270), 1e-9));
            Assert.False(Angle.Deg(90).Equals(Angle.Deg(91), 0.5));
            // The tolerance is measured around the circle, so 359.9 and 0.1 are only 0.2 apart.
            Assert.True(Angle.Deg(359.9).Equals(Angle.Deg(0.1), 0.5));
        }

        [Fact]
        public void SplitsIntoPartsAndPrints()
        {
            new Angle(12, 30, 15.0, true).ToDegMinSec(out int deg, out int min, out double sec, out bool positive);
            Assert.Equal((12, 30, true), (deg, min, positive));
            Assert.Equal(15.0, sec, 6);

            // The sign comes back separately, so -12.5 gives 12 whole degrees and 30.0 minutes
            // with positive set to false.
            Angle.Deg(-12.5).ToDegMin(out deg, out double minutes, out positive);
            Assert.Equal((12, 30.0, false), (deg, minutes, positive));

            Assert.Equal("+12°30.000'", Angle.Deg(12.5).ToString());
            Assert.Equal("-12°30.000'", Angle.Deg(-12.5).ToString());
        }
    }
}
