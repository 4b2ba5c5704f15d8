/*
 * Holds one 6371 km mean Earth radius expressed in kilometers, meters, nautical miles and statute
 * miles.
 */
namespace Torrimex.Navsuite.Geo
{
    public abstract class Earth
    {
        public const double RadiusKm = 6371.0;
        public const double RadiusMeters = 6371000.0;
        public const double RadiusNm = 3440.0647948164146;
        public const double RadiusSm = 3958.7558657440545;
    }
}
