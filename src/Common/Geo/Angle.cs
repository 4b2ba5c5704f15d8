using System;

namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// Stores the angle in degrees with no range enforced. Only To360, To180, Rotate, Opposite and
    /// binary minus normalise it.
    /// </summary>
    [Serializable]
    public struct Angle
    {
        public static readonly Angle Zero = new Angle(0.0);
        public static readonly Angle HalfCircle = new Angle(180);

        #region Constants ...
        // Degrees to radians
        public const double DR = 360.0 / (2.0 * Math.PI);
        // Nrm degrees
        public const double ND = 4294967296.0 / 360.0;
        // Nrm radians
        public const double NR = ND * DR;
        // 4096 angles
        public const double C4096 = 4096.0 / 360.0;
        #endregion

        /// <summary>
        /// Degrees, of any sign and size.
        /// </summary>
        private double _Degrees;

        #region Factories ...
        /// <summary>
        /// DR is degrees per radian, so π radians gives 180°.
        /// </summary>
        public static Angle Rad(double rad)
        {
            return new Angle(rad, true);
        }
        public static Angle Deg(double deg)
        {
            return new Angle(deg);
        }
        /// <summary>
        /// A full circle is 2^32 units, so 1 &lt;&lt; 30 is 90°.
        /// </summary>
        public static Angle Nrm(int nrm)
        {
            return new Angle(nrm / ND);
        }

        /// <summary>
        /// A full circle is 4096 units, so 1024 is 90°.
        /// </summary>
        public static Angle Circle4096(int units)
        {
            return new Angle(units / C4096);
        }
        #endregion

        /// <summary>
        /// Angle between the two angles
        /// </summary>
        /// <returns>angle between 0 and 180.0</returns>
        public static Angle Diff(Angle a1, Angle a2)
        {
            // Taking Abs before % keeps d in [0, 360) whatever the sign of the inputs. For 350°
            // and 10°, d is 340, which folds to 20.
            double d = Math.Abs(a1._Degrees - a2._Degrees) % 360.0;
            if (d > 180.0)
                d = 360.0 - d;
            return Deg(d);
        }

        #region Ctors ...
        private Angle(double radians, bool rad)
        {
            _Degrees = DR * radians;
        }
        public Angle(double degrees)
        {
            _Degrees = degrees;
        }
        /// <summary>
        /// Constructs angle from degree-minutes-seconds
        /// </summary>
        /// <param name="deg">zero or positive amount of integral degress</param>
        /// <param name="min">positive integral amount of minutes [0-59]</param>
        /// <param name="sec">positive double amount of seconds [0-59]</param>
        /// <param name="positive">false if negative angle</param>
        public Angle(int deg, int min, double sec, bool positive)
        {
            // The sign comes only from positive, never from the sign of deg. Example: 12, 30, 36
            // gives 12 + 0.5 + 0.01 = 12.51.
            if ((min < 0) || (sec < 0))
                throw new ArgumentException();
            int d = positive ? 1 : -1;
            deg = Math.Abs(deg);
            _Degrees = d * (deg +
                                (min / 60.0) +
                                (sec / 3600.0));
        }

        /// <summary>
        /// Constructs angle from degree-minutes
        /// </summary>
        /// <param name="deg">zero or positive amount of integral degress</param>
        /// <param name="min">positive double amount of minutes [0-59]</param>
        /// <param name="positive">false if negative angle</param>
        public Angle(int deg, double min, bool positive)
        {
            if (min < 0)
                throw new ArgumentException("arc min must be >= 0");
            int d = positive ? 1 : -1;
            deg = Math.Abs(deg);
            _Degrees = d * (deg + (min / 60.0));
        }
        #endregion

        #region Properties ...
        public double InRad
        {
            get { return _Degrees / DR; }
            set { _Degrees = DR * value; }
        }
        public double InDeg
        {
            get { return _Degrees; }
            set { _Degrees = value; }
        }
        public int InNrm
        {
            // 270° becomes 3·2^30, which overflows int and wraps to -2^30. Convert.ToInt64 rounds
            // to the nearest value and throws OverflowException beyond the long range.
            get { return unchecked((int)Convert.ToInt64(_Degrees * ND)); }
            set { _Degrees = value / ND; }
        }
        public int InC4096
        {
            // Rounds to the nearest unit. Throws OverflowException beyond the int range.
            get { return Convert.ToInt32(_Degrees * C4096); }
            set { _Degrees = value / C4096; }
        }
        #endregion

        /// <summary>
        /// Migrates angle so that the range is
        /// 0.0 &lt;= x &lt; 360.0
        /// </summary>
        public void To360()
        {
            // C# % keeps the sign of the dividend, so -90 % 360 is -90 and becomes 270.
            double f = _Degrees % 360.0;
            _Degrees = (f < 0.0) ? 360.0 + f : f;
        }
        /// <summary>
        /// Migrates angle so that the range is
        /// -180.0 &lt; x &lt;= 180.0
        /// </summary>
        public void To180()
        {
            To360();
            // 180 stays at 180, so the range is open at -180 and closed at 180.
            if (_Degrees > 180.0)
                _Degrees = _Degrees - 360.0;
        }
        /// <summary>
        /// Migrates angle so that the range is
        /// 0.0 &lt;= x
        /// </summary>
        public void Abs()
        {
            if (_Degrees < 0.0)
                _Degrees = -_Degrees;
        }

        public static Angle operator-(Angle a)
        {
            return new Angle(- a._Degrees);
        }
        // Circular plus
        public void Rotate(Angle a)
        {
            // The result is always in [0, 360). For example, 350 + 20 gives 10.
            _Degrees += a._Degrees;
            To360();
        }
        // Circular opposite
        public Angle Opposite()
        {
            Angle d = new Angle(_Degrees + 180.0);
            d.To360();
            return d;
        }

        public static Angle operator -(Angle a, Angle b)
        {
            // a and b are copies, so normalising them leaves the caller's values alone. The result
            // lies in (-360, 360). Example: -10 - 20 becomes 350 - 20 = 330.
            a.To360();
            b.To360();
            return new Angle(a.InDeg - b.InDeg);
        }
        public static Angle operator +(Angle a, Angle b)
        {
            // Does not normalise, so 200 + 200 gives 400.
            return new Angle(a.InDeg + b.InDeg);
        }

        public bool Equals(Angle other, double epsilon)
        {
            // Copies of the struct, so this and other are not changed. Compares the circular gap,
            // so 359.9° and 0.1° are 0.2° apart.
            Angle d1 = this;
            d1.To360();
            Angle d2 = other;
            d2.To360();
            return Diff(d1, d2).InDeg <= epsilon;
        }

        public void ToDegMinSec(out int deg, out int min, out double sec, out bool positive)
        {
            // Zero counts as positive. The parts are built from the absolute value. For example,
            // -12.5 gives 12°, 30', 0" with negative.
            positive = Math.Sign(_Degrees) >= 0;
            double tmp = Math.Abs(_Degrees);
            deg = Convert.ToInt32(Math.Floor(tmp));
            tmp -= deg;
            tmp *= 60.0;
            min = Convert.ToInt32(Math.Floor(tmp));
            tmp -= min;
            sec = tmp * 60.0;
        }

        public void ToDegMin(out int deg, out double min, out bool positive)
        {
            positive = Math.Sign(_Degrees) >= 0;
            double tmp = Math.Abs(_Degrees);
            deg = Convert.ToInt32(Math.Floor(tmp));
            tmp -= deg;
            min = tmp * 60.0;
        }

        public override string ToString()
        {
            int deg;
            double min;
            bool positive;
            ToDegMin(out deg, out min, out positive);
            // Prints with a sign, then minutes to three decimals, e.g. "+12°30.000'".
            return string.Format("{0}{1}°{2}'", positive?'+':'-', deg, min.ToString("00.000"));
        }
    }
}
