using System;

namespace Galapagos.Solvers
{
    /// <summary>
    /// Integer gene bounded by a lower and upper limit.
    /// </summary>
    public class GP_Gene
    {
        private int m_value;
        private int m_min;
        private int m_max;

        public GP_Gene(int value, int min, int max)
        {
            m_value = value;
            m_min   = min;
            m_max   = max;
        }
        public GP_Gene(GP_Gene other)
            : this(other.m_value, other.m_min, other.m_max)
        {
        }

        public int Value
        {
            get { return m_value; }
        }
        public int LowerLimit
        {
            get { return m_min; }
        }
        public int UpperLimit
        {
            get { return m_max; }
        }
        /// <summary>
        /// Gets or sets the value as a fraction of the gene range (NaN when the range is empty).
        /// Set values are clamped to 0..1 and rounded to the nearest integer value.
        /// </summary>
        public double NormalisedValue
        {
            get { return (double)(m_value - m_min) / (double)(m_max - m_min); }
            set
            {
                double t = Math.Max(0.0, Math.Min(1.0, value));
                m_value = m_min + (int)Math.Round(t * (m_max - m_min));
            }
        }
    }
}
