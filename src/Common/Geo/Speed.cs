/*
 * Stores a speed in knots and converts to kilometers per hour, meters per second and miles per
 * hour by multiplying by per-knot factors and dividing on input. Travel and the multiplication
 * operator combine it with Duration and Distance in nautical miles and hours.
 */
using System;

namespace Torrimex.Navsuite.Geo
{
    [Serializable]
    public struct Speed
    {
        public static readonly Speed Zero = new Speed(0.0);

        private const double KnotsToKPH = 1.852;
        /// <summary>
        /// 1852 m per hour divided by 3600 s.
        /// </summary>
        private const double KnotsToMetersPerSecond = 0.5144444444444445;

        /// <summary>
        /// Statute miles per nautical mile.
        /// </summary>
        private const double KnotsToMPH = 1.15077944802354;

        private double _Speed;

        private Speed(double knots)
        {
            _Speed = knots;
        }

        public static Speed Knots(double knots)
        {
            return new Speed(knots);
        }
        public static Speed KPH(double kilometersPerHour)
        {
            return new Speed(kilometersPerHour / KnotsToKPH);
        }
        public static Speed MetersPerSecond(double metersPerSecond)
        {
            return new Speed(metersPerSecond / KnotsToMetersPerSecond);
        }
        public static Speed MilesPerHour(double milesPerHour)
        {
            return new Speed(milesPerHour / KnotsToMPH);
        }

        /// <summary>
        /// 12 knots for 30 minutes gives 6 NM, the same result as speed * duration.
        /// </summary>
        public Distance Travel(Duration dur)
        {
            return Distance.NM(_Speed * dur.InHours);
        }
        /// <summary>
        /// Hours are NM over knots, e.g. 6 NM at 12 knots is 0.5 h; a zero speed makes the quotient
        /// infinite or NaN.
        /// </summary>
        public Duration Travel(Distance dist)
        {
            return Duration.Hours(dist.InNM / InKnots);
        }

        public double InKnots
        {
            get { return _Speed; }
            set { _Speed = value; }
        }
        public double InMetersPerSecond
        {
            get { return _Speed * KnotsToMetersPerSecond; }
            set { _Speed = value / KnotsToMetersPerSecond; }
        }
        public double InKPH
        {
            get { return _Speed * KnotsToKPH; }
            set { _Speed = value / KnotsToKPH; }
        }

        public double InMilePerHour
        {
            get { return _Speed * KnotsToMPH; }
            set { _Speed = value / KnotsToMPH; }
        }

        public static Distance operator *(Speed speed, Duration dur)
        {
            return Geo.Distance.NM(speed.InKnots * dur.InHours);
        }

        public override string ToString()
        {
            return _Speed.ToString("0.0") + "kn";
        }
    }
}
