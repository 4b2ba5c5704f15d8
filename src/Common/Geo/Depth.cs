/*
 * Stores a depth as a double in meters and converts to feet, fathoms and yards through the
 * per-meter factors of the Conversion constants, dividing on input and multiplying on output.
 * Depth and Distance convert into each other explicitly through meters, and a sentinel value marks
 * an unknown depth.
 */
using System;
using Torrimex.Navsuite.Common.UnitConversion.Constants;

namespace Torrimex.Navsuite.Geo
{
    [Serializable]
    public struct Depth
    {
        /// <summary>
        /// The sentinel is double.MinValue and IsUnknown tests for exactly this value, so adding or
        /// subtracting any nonzero depth to Unknown yields a value no longer recognised as unknown.
        /// </summary>
        public static readonly Depth Unknown = new Depth(double.MinValue);
        public static readonly Depth Zero = new Depth(0);

        private double _Depth;

        private Depth(double meters)
        {
            _Depth = meters;
        }

        public static Depth Meters(double meters)
        {
            return new Depth(meters);
        }
        public static Depth Feet(double feet)
        {
            return new Depth(feet / Conversion.FeetPerMeter);
        }
        public static Depth Fathoms(double fathoms)
        {
            return new Depth(fathoms / Conversion.FathomsPerMeter);
        }
        public static Depth Yards(double yards)
        {
            return new Depth(yards / Conversion.YardsPerMeter);
        }

        public double InMeters
        {
            get { return _Depth; }
            set { _Depth = value; }
        }
        public double InFeet
        {
            get { return _Depth * Conversion.FeetPerMeter; }
            set { _Depth = value / Conversion.FeetPerMeter; }
        }
        public double InFathoms
        {
            get { return _Depth * Conversion.FathomsPerMeter; }
            set { _Depth = value / Conversion.FathomsPerMeter; }
        }
        public double InYards
        {
            get { return _Depth * Conversion.YardsPerMeter; }
            set { _Depth = value / Conversion.YardsPerMeter; }
        }

        public static Depth operator -(Depth a, Depth b)
        {
            return new Depth(a._Depth - b._Depth);
        }
        public static Depth operator +(Depth a, Depth b)
        {
            return new Depth(a._Depth + b._Depth);
        }
        /// <summary>
        /// Both conversions pass through meters while Distance stores nautical miles, so 1852 m
        /// becomes 1 NM and converts back to 1852 m.
        /// </summary>
        public static explicit operator Distance(Depth d)
        {
            return Distance.Meters(d.InMeters);
        }
        public static explicit operator Depth(Distance d)
        {
            return Depth.Meters(d.InMeters);
        }

        public override string ToString()
        {
            // Prints one decimal, e.g. 12.34 m prints as 12.3m.
            return _Depth.ToString("0.0") + "m";
        }
        public bool IsUnknown()
        {
            return _Depth == Depth.Unknown.InMeters;
        }
    }
}
