/*
 * Helpers for the Sun sections: finding the active document's serial number, converting between
 * decimal hours and hours, minutes and seconds, and comparing doubles or floats within a
 * tolerance. The three EqualsNDigitPrecision extensions test the absolute difference against fixed
 * thresholds; nearlyEqual switches between an absolute test and a relative one.
 */
using Rhino;
using System;
using Rhino.Runtime;

namespace Commands.RDK.Sun
{
    public static class Utilities
    {
        // tolerance constants
        const double _1 = 0.1;
        const double _3 = 0.001;
        const double _4 = 0.0001;
        const double _5 = 0.00001;
        const double _6 = 0.000001;
        const double _7 = 0.0000001;

        /// <summary>
        /// Returns 0 when there is no active document, and callers look documents up by this
        /// number.
        /// </summary>
        public static UInt32 Document()
        {
            var activeDoc = RhinoDoc.ActiveDoc;
            return null == activeDoc ? 0U : activeDoc.RuntimeSerialNumber;
        }

        public static void DecimalHoursToHms(double dHours, ref int iHour, ref int iMinute, ref int iSecond)
        {
          // Brings the value into [0, 24) before conversion; e.g. -1.5 becomes 22.5 and 25 becomes
          // 1.
          while ((double) dHours >= 24.0)
            dHours -= 24.0;
          while ((double) dHours < 0.0)
            dHours += 24.0;
          // Rounded to the nearest second; 1.5125 hours gives 1 h 30 min 45 s.
          int seconds = (int) Math.Round(dHours * 3600.0) % 86400;
          // The modulo above turns a value that rounds up to 24:00 into midnight; e.g. 23.99999 h
          // gives 86399.96 s, which rounds to 86400 and becomes 0 h 0 min 0 s.
          iHour = seconds / 3600;
          iMinute = seconds / 60 % 60;
          iSecond = seconds % 60;
        }

        public static double DecimalHoursFromHms(int iHour, int iMinute, int iSecond)
        {
            // No wrapping is done, so 25 h stays 25.0; 1 h 30 min 45 s gives 1.5125.
            return (double) iHour + (double) iMinute / 60.0 + (double) iSecond / 3600.0;
        }

        public static double DecimalHoursFromTime(System.DateTime time)
        {
            // Milliseconds are dropped, so the result is precise only to the second.
            return DecimalHoursFromHms(time.Hour, time.Minute, time.Second);
        }

        public static bool Equals1DigitPrecision(this double left, double right)
        {
            // The test is strict: a difference of exactly 0.1 counts as not equal.
            return Math.Abs(left - right) < _1;
        }

        public static bool Equals3DigitPrecision(this double left, double right)
        {
            return Math.Abs(left - right) < _3;
        }

        public static bool Equals4DigitPrecision(this double left, double right)
        {
            return Math.Abs(left - right) < _4;
        }

        public static bool nearlyEqual(float a, float b, float epsilon)
        {
            // Example of the relative branch: a=100, b=101 gives diff 1 and 1/201 ≈ 0.004975, so
            // with epsilon 0.01 the result is true.
            float absA = Math.Abs(a);
            float absB = Math.Abs(b);
            float diff = Math.Abs(a - b);

            // Equal infinities of the same sign pass here, before the subtraction results are
            // used.
            if (a == b)
            { // shortcut, handles infinities
                return true;
            }
            else if (a == 0 || b == 0 || diff < float.Epsilon)
            {
                // a or b is zero or both are extremely close to it
                // relative error is less meaningful here
                return diff < epsilon;
            }
            else
            {
                // use relative error
                return diff / (absA + absB) < epsilon;
            }
        }
    }
}
