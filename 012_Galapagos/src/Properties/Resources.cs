using System.Drawing;

namespace Galapagos.Properties
{
    /// <summary>
    /// Images used by the controls; blank placeholders made in code.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap m_statistics_bump;

        /// <summary>
        /// Improvement marker of the statistics chart (11 x 13).
        /// </summary>
        internal static Bitmap StatisticsBump
        {
            get
            {
                if ( m_statistics_bump == null )
                {
                    m_statistics_bump = new Bitmap(11, 13);
                }
                return m_statistics_bump;
            }
        }
    }
}
