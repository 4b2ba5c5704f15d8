/*
 * Holds factors that turn a length in meters into feet, fathoms or yards by multiplying.
 */
namespace Torrimex.Navsuite.Common.UnitConversion.Constants
{
    public abstract class Conversion
    {
        public const double FeetPerMeter = 1.0 / 0.3048;
        public const double FathomsPerMeter = 1.0 / 1.8288;
        public const double YardsPerMeter = 1.0 / 0.9144;
    }
}
