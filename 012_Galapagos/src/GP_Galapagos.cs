using System;

namespace Galapagos
{
    /// <summary>
    /// Shared random source for solvers and GUI.
    /// </summary>
    public static class GP_Galapagos
    {
        private static readonly Random m_random = new Random( );

        /// <summary>
        /// Returns a random value in [0, 1).
        /// </summary>
        public static double RandomValue()
        {
            lock ( m_random )
            {
                return m_random.NextDouble( );
            }
        }
        /// <summary>
        /// Returns a random integer in [min, max).
        /// </summary>
        public static int RandomValue(int min, int max)
        {
            lock ( m_random )
            {
                return m_random.Next(min, max);
            }
        }
        /// <summary>
        /// Returns a random value in [min, max).
        /// </summary>
        public static double RandomValue(double min, double max)
        {
            return min + RandomValue( ) * (max - min);
        }
        /// <summary>
        /// Returns a random value in [min, max) rounded to a number of decimal digits.
        /// </summary>
        public static double RandomValue(double min, double max, int digits)
        {
            return Math.Round(RandomValue(min, max), digits);
        }
    }
}
