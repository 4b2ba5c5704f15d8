/*
 * Stores a duration as a double in seconds, with minutes and hours derived from the Minute and
 * Hour constants and a TimeSpan view rounded to whole ticks. Multiplying by a Speed gives a
 * Distance in nautical miles. Two text forms are produced, and Parse reads the ToString form back
 * by scanning for the unit letters d, h, m and s in that order.
 */
using System;
using System.Text;

namespace Torrimex.Navsuite.Geo
{
    [Serializable]
    public struct Duration : IComparable
    {
        public static readonly Duration Zero = new Duration(0.0);
        public static readonly Duration Hour = new Duration(60.0 * 60.0);
        public static readonly Duration Minute = new Duration(60.0);

        private double _Seconds;

        private Duration(double seconds)
        {
            _Seconds = seconds;
        }

        public Duration(TimeSpan ts)
        {
            _Seconds = ts.TotalSeconds;
        }

        public static Duration Hours(double hours)
        {
            return new Duration(Hour.InSeconds * hours);
        }

        public static Duration Minutes(double minutes)
        {
            return new Duration(Minute.InSeconds * minutes);
        }

        public static Duration Seconds(double seconds)
        {
            return new Duration(seconds);
        }

        public double InSeconds
        {
            get { return _Seconds; }
            set { _Seconds = value; }
        }

        public double InMinutes
        {
            get { return _Seconds / Minute.InSeconds; }
            set { _Seconds = value * Minute.InSeconds; }
        }

        public double InHours
        {
            get { return _Seconds / Duration.Hour.InSeconds; }
            set { _Seconds = value * Duration.Hour.InSeconds; }
        }
        public TimeSpan TimeSpan
        {
            // Convert.ToInt64 rounds to the nearest tick, with halves going to the even tick.
            get { return new TimeSpan(Convert.ToInt64(TimeSpan.TicksPerSecond * _Seconds)); }
            set { _Seconds = value.TotalSeconds; }
        }

        public static Duration operator +(Duration d1, Duration d2)
        {
            return new Duration(d1._Seconds + d2._Seconds);
        }
        public static Duration operator -(Duration d1, Duration d2)
        {
            return new Duration(d1._Seconds - d2._Seconds);
        }
        // Multiplication of a duration and a speed to get a distance
        public static Distance operator *(Duration d, Speed s)
        {
            return Geo.Distance.NM(d.InHours * s.InKnots);
        }

        /// <summary>
        /// Null counts as Zero and a non-Duration object sorts below this one.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                obj = Zero;
            if (obj is Geo.Duration)
            {
                double result = _Seconds - ((Geo.Duration)obj)._Seconds;
                if (result < 0.0)
                    return -1;
                else if (result > 0.0)
                    return 1;
                else
                    return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// Picks one of three shapes by size: at least a day gives "1d:6h" for 1 d 5 h 40 m,
        /// rounding hours up when minutes reach 30; at least an hour gives "2h:05m" for 2 h 4 m 30
        /// s, rounding minutes on seconds; anything shorter gives "3m:07s".
        /// </summary>
        public string ToShortString()
        {
            TimeSpan ts = TimeSpan;
            StringBuilder sb = new StringBuilder();
            if (ts.TotalDays >= 1.0d)
            {
                int hours = ts.Hours;
                int minutes = ts.Minutes;
                if (minutes >= 30)
                    ++hours;
                sb.Append(ts.Days).Append("d:");
                sb.Append(hours).Append('h');
            }
            else if (ts.TotalHours >= 1.0d)
            {
                sb.Append(ts.Hours).Append("h:");
                int minutes = ts.Minutes;
                int seconds = ts.Seconds;
                if (seconds >= 30)
                    ++minutes;
                sb.Append(minutes.ToString("00")).Append('m');
            }
            else
            {
                sb.Append(ts.Minutes).Append("m:");
                sb.Append(ts.Seconds.ToString("00")).Append('s');
            }

            return sb.ToString();
        }

        /// <summary>
        /// Days appear only when nonzero and seconds only below 600 s in total, so 125 s prints
        /// "0h02m05s" and 3 h 20 m prints "3h20m".
        /// </summary>
        public override string ToString()
        {
            TimeSpan ts = TimeSpan;
            StringBuilder sb = new StringBuilder();
            if (ts.Days > 0)
                sb.Append(ts.Days).Append("d ");
            sb.Append(ts.Hours).Append('h');
            sb.Append(ts.Minutes.ToString("00")).Append('m');
            if (ts.TotalSeconds < 600)
                sb.Append(ts.Seconds.ToString("00")).Append('s');
            return sb.ToString();
        }

        /// <summary>
        /// Each helper call searches from where the previous unit letter ended, so units must
        /// appear in d, h, m, s order, and a missing letter contributes 0 and leaves the position
        /// unchanged. "1d 2h05m" yields 1 day, 2 hours (int.Parse accepts the leading space in "
        /// 2"), 5 minutes and 0 seconds.
        /// </summary>
        public static Geo.Duration Parse(string s)
        {
            int start = 0;
            int days = Parse(s, 'd', ref start);
            int hours = Parse(s, 'h', ref start);
            int minutes = Parse(s, 'm', ref start);
            int seconds = Parse(s, 's', ref start);
            return new Geo.Duration(new System.TimeSpan(days, hours, minutes, seconds));
        }

        /// <summary>
        /// Parses the text between start and the next c, then moves start just past c; int.Parse
        /// throws if that span is not an integer.
        /// </summary>
        private static int Parse(string s, char c, ref int start)
        {
            int i = s.IndexOf(c, start);
            if (i >= 0)
            {
                int r = int.Parse(s.Substring(start, i - start));
                start = i + 1;
                return r;
            }
            else
                return 0;
        }
    }
}
