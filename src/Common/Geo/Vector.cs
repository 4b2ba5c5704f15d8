/*
 * Pairs a course Angle with a Speed in knots. Addition converts both vectors to Cartesian
 * components, sums them and converts back; subtraction adds the second vector turned 180 degrees.
 */
using System;

namespace Torrimex.Navsuite.Geo
{
    [Serializable]
    public struct Vector
    {
        public static readonly Vector Null = new Vector(0.0, 0.0);

        private Angle _Course;
        private Speed _Speed;

        /// <summary>
        /// Course is in degrees and speed in knots.
        /// </summary>
        public Vector(double course, double speed)
        {
            _Course = new Angle(course);
            _Speed = Geo.Speed.Knots(speed);
        }

        public Vector(Angle course, Speed speed)
        {
            _Course = course;
            _Speed = speed;
        }

        public Angle Course
        {
            get { return _Course; }
            set { _Course = value; }
        }

        public Speed Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }

        public Vector Opposite()
        {
            return new Vector(_Course.Opposite(), _Speed);
        }
        /// <summary>
        /// Rotates the course in place, leaving it between 0 and 360 degrees.
        /// </summary>
        public void Rotate(Angle angle)
        {
            _Course.Rotate(angle);
        }

        /// <summary>
        /// 3 kn at 0° plus 4 kn at 90° gives x 3 and y 4, so 5 kn at atan2(4, 3), about 53.13°. The
        /// course comes straight from Atan2 and is not normalised, so it may be negative; a zero
        /// sum gets course and speed 0.
        /// </summary>
        public static Vector operator +(Vector v1, Vector v2)
        {
            double x1 = v1.Speed.InKnots * Math.Cos(v1.Course.InRad);
            double y1 = v1.Speed.InKnots * Math.Sin(v1.Course.InRad);
            double x2 = v2.Speed.InKnots * Math.Cos(v2.Course.InRad);
            double y2 = v2.Speed.InKnots * Math.Sin(v2.Course.InRad);
            double x = x1 + x2;
            double y = y1 + y2;
            double course = (x == 0 && y == 0) ? 0.0 : Math.Atan2(y, x);
            double speed = (x == 0 && y == 0) ? 0.0 : Math.Sqrt(x * x + y * y);
            return new Vector(Angle.Rad(course), Speed.Knots(speed));
        }
        public static Vector operator -(Vector v1, Vector v2)
        {
            return v1 + -v2;
        }
        public static Vector operator -(Vector v)
        {
            return new Vector(v.Course.Opposite(), v.Speed);
        }

        public Distance Travel(Duration dur)
        {
            return Geo.Distance.NM(_Speed.InKnots * dur.InHours);
        }

        /// <summary>
        /// Knots divided by the radius in NM times 3600 gives the angular rate across the Earth's
        /// surface in radians per second.
        /// </summary>
        private const double AngleFactor = Earth.RadiusNm * 60.0 * 60.0;
        internal double AngularVelocity
        {
            get { return _Speed.InKnots / AngleFactor; }
            set { _Speed.InKnots = value * AngleFactor; }
        }

        public override string ToString()
        {
            return string.Format("[{0}°, {1}]", _Course.InDeg, _Speed);
        }
    }
}
