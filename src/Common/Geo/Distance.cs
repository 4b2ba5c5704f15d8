/*
 * Stores a distance as a double in nautical miles; each other unit is a per-nautical-mile factor,
 * multiplied on output and divided on input. The division operators tie it to Speed and Duration,
 * InRad relates it to the Earth's radius as a central angle, and Parse reads a number followed by
 * a unit suffix.
 */
using System;

namespace Torrimex.Navsuite.Geo
{
    [Serializable]
    public struct Distance : IComparable
    {
        public static readonly Distance Zero = new Distance(0.0);

        /// <summary>
        /// Each constant is how many of that unit make one nautical mile, e.g. 1852 meters.
        /// </summary>
        private const double StatMile = 1.15077945;
        private const double Kilometer = 1.852;
        private const double Meter = 1852;
        private const double Yard = 2025.37183;
        private const double Foot = 6076.11549;

        private double _Dist;

        private Distance(double nauticalMiles)
        {
            _Dist = nauticalMiles;
        }

        public static Distance NM(double nauticalMiles)
        {
            return new Distance(nauticalMiles);
        }
        public static Distance SM(double statMile)
        {
            return new Distance(statMile / StatMile);
        }
        public static Distance KM(double kilometer)
        {
            return new Distance(kilometer / Kilometer);
        }
        public static Distance Meters(double meters)
        {
            return new Distance(meters / Meter);
        }
        public static Distance Yards(double yards)
        {
            return new Distance(yards / Yard);
        }
        public static Distance Feet(double feet)
        {
            return new Distance(feet / Foot);
        }

        public double InNM
        {
            get { return _Dist; }
            set { _Dist = value; }
        }
        public double InSM
        {
            get { return _Dist * StatMile; }
            set { _Dist = value / StatMile; }
        }
        public double InKM
        {
            get { return _Dist * Kilometer; }
            set { _Dist = value / Kilometer; }
        }
        public double InMeters
        {
            get { return _Dist * Meter; }
            set { _Dist = value / Meter; }
        }
        public double InYards
        {
            get { return _Dist * Yard; }
            set { _Dist = value / Yard; }
        }
        public double InFeet
        {
            get { return _Dist * Foot; }
            set { _Dist = value / Foot; }
        }
        /// <summary>
        /// Arc length over the Earth's radius in nautical miles gives the central angle in radians,
        /// so 1 radian corresponds to about 3440 NM.
        /// </summary>
        public double InRad
        {
            get { return _Dist / Earth.RadiusNm; }
            set { _Dist = value * Earth.RadiusNm; }
        }

        public static Distance operator -(Distance a, Distance b)
        {
            return new Distance(a._Dist - b._Dist);
        }
        public static Distance operator +(Distance a, Distance b)
        {
            return new Distance(a._Dist + b._Dist);
        }
        /// <summary>
        /// Yields seconds as 3600 times the hours of travel: 10 NM at 5 knots is 2 h, i.e. 7200 s.
        /// A zero speed makes the double division infinite or NaN.
        /// </summary>
        public static Duration operator /(Distance d, Speed s)
        {
            return Duration.Seconds(60.0 * 60.0 * d.InNM / s.InKnots);
        }
        // Distance / Travel Time -> Speed
        public static Speed operator /(Distance dist, Duration dur)
        {
            return Speed.Knots(dist.InNM / dur.InHours);
        }

        /// <summary>
        /// Scales through meters, so 2 times 1 NM is 3704 m, which converts back to 2 NM.
        /// </summary>
        public static Distance operator *(double factor, Distance dist)
        {
            return Meters(dist.InMeters * factor);
        }

        public override string ToString()
        {
            // Prints up to three decimals of nautical miles and exactly three of kilometers, e.g.
            // 1 NM gives "1nm 1.852km"; Parse reads such text back from the number before "nm".
            return string.Format("{0}nm {1}km", _Dist.ToString("0.###"), InKM.ToString("0.000"));
        }

        /// <summary>
        /// Suffixes are tried in a fixed order and the text before the first match goes to
        /// double.Parse under the current culture, which throws on a malformed number. The suffixes
        /// containing 'm' (nm, mi, km) must be tried before the bare "m", or "3km" would hand "3k"
        /// to the meters branch. Text with no known suffix returns Zero.
        /// </summary>
        public static Distance Parse(string s)
        {
            int index = s.IndexOf("nm");
            if (-1 != index)
                return Distance.NM(double.Parse(s.Substring(0, index)));
            else
            {
                index = s.IndexOf("mi");
                if (-1 != index)
                    return Distance.SM(double.Parse(s.Substring(0, index)));
                else
                {
                    index = s.IndexOf("km");
                    if (-1 != index)
                        return Distance.KM(double.Parse(s.Substring(0, index)));
                    else
                    {
                        index = s.IndexOf("m");
                        if (-1 != index)
                            return Distance.Meters(double.Parse(s.Substring(0, index)));
                        else
                        {
                            index = s.IndexOf("yds");
                            if (-1 != index)
                                return Distance.Yards(double.Parse(s.Substring(0, index)));
                            else
                            {
                                index = s.IndexOf("ft");
                                if (-1 != index)
                                    return Distance.Feet(double.Parse(s.Substring(0, index)));
                            }
                        }
                    }
                }
            }
            return Zero;
        }

        public void Abs()
        {
            _Dist = System.Math.Abs(_Dist);
        }

        /// <summary>
        /// A null argument is compared as Zero, any non-Distance object sorts below this one
        /// (result 1), and a NaN difference is neither below nor above zero, so it reports equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                obj = Zero;
            if (obj is Geo.Distance)
            {
                double result = _Dist - ((Geo.Distance)obj)._Dist;
                if (result < 0)
                    return -1;
                else if (result > 0)
                    return 1;
                else
                    return 0;
            }
            else
                return 1;
        }

    }
}
