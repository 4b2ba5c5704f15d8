/*
 * Tests Vector, a course in degrees paired with a speed in knots: adding and subtracting,
 * reversing, rotating and printing.
 */
using Xunit;

namespace Torrimex.Navsuite.Geo.Tests
{
    public class VectorTests
    {
        [Fact]
        public void AddSubtractReverseTurnAndPrint()
        {
            // 3 kn north plus 4 kn east gives 5 kn, and the course is atan2(4, 3) ≈ 53.13 degrees.
            Vector sum = new Vector(0, 3) + new Vector(90, 4);
            Assert.Equal(53.130102, sum.Course.InDeg, 6);
            Assert.Equal(5.0, sum.Speed.InKnots, 9);

            // Subtracting 4 kn toward 270 is the same as adding 4 kn toward 90.
            Vector difference = new Vector(0, 3) - new Vector(270, 4);
            Assert.Equal(53.130102, difference.Course.InDeg, 6);
            Assert.Equal(5.0, difference.Speed.InKnots, 9);

            // Opposing vectors cancel in part: 3 kn east against 1 kn west leaves 2 kn east.
            Vector across = new Vector(90, 3) + new Vector(270, 1);
            Assert.Equal(90.0, across.Course.InDeg, 9);
            Assert.Equal(2.0, across.Speed.InKnots, 9);

            Assert.Equal(270.0, (-new Vector(90, 10)).Course.InDeg);
            Assert.Equal(270.0, new Vector(90, 10).Opposite().Course.InDeg);
            Vector v = new Vector(350, 10);
            v.Rotate(Angle.Deg(20));
            Assert.Equal(10.0, v.Course.InDeg, 9);
            Assert.Equal("[90°, 10.0kn]", new Vector(90, 10).ToString());
        }
    }
}
