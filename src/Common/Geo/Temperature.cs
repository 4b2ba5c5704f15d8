/*
 * Stores a temperature in degrees Celsius and converts to Fahrenheit and Kelvin with linear
 * formulas, e.g. 212 °F becomes (212 - 32) / 1.8 = 100 °C.
 */
using System;

namespace Torrimex.Navsuite.Geo
{
    [Serializable]
    public struct Temperature
    {
        /// <summary>
        /// Unknown uses double.MinValue, but IsUnknown accepts any value at or below -273 °C, so
        /// readings near or beyond absolute zero (-273.15 °C) also count as unknown.
        /// </summary>
        public static Temperature Unknown = new Temperature(double.MinValue);
        public static Temperature FreezingPoint = new Temperature(0.0);

        private double _Temperature;

        private Temperature(double degreesCelsius)
        {
            _Temperature = degreesCelsius;
        }

        public static Temperature Celsius(double degrees)
        {
            return new Temperature(degrees);
        }
        public static Temperature Fahrenheit(double degrees)
        {
            return new Temperature((degrees - 32) / 1.8);
        }
        public static Temperature Kelvin(double degrees)
        {
            return new Temperature(degrees - 273.15);
        }

        public double InCelsius
        {
            get { return _Temperature; }
            set { _Temperature = value; }
        }
        public double InFahrenheit
        {
            get { return _Temperature * 1.8 + 32; }
            set { _Temperature = (value - 32) / 1.8; }
        }
        public double InKelvin
        {
            get { return _Temperature + 273.15; }
            set { _Temperature = value - 273.15; }
        }

        public bool IsUnknown()
        {
            return _Temperature <= -273;
        }
        public override string ToString()
        {
            // Prints one decimal, e.g. "21.5°C".
            return InCelsius.ToString("0.0") + "°C";
        }

    }
}
