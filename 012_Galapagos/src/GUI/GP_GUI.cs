using System;

using Galapagos.Solvers.Evolution;

namespace Galapagos.GUI
{
    /// <summary>
    /// Shared GUI settings and layout helpers.
    /// </summary>
    public static class GP_GUI
    {
        /// <summary>
        /// When true, the controls fill themselves with random sample data on construction.
        /// </summary>
        public static bool UseBogusDataInGUI = false;

        /// <summary>
        /// Maps one statistics item onto pixel heights between top and bottom. Values are
        /// normalised between min and max and raised to logScale, so 0 is the bottom and 1 the
        /// top, as the axes are drawn.
        /// </summary>
        /// <param name="y0">Height of the minimum fitness.</param>
        /// <param name="y1">Height of the maximum fitness.</param>
        /// <param name="dev0">Height of the average minus the deviation.</param>
        /// <param name="dev1">Height of the average plus the deviation.</param>
        /// <param name="avg">Height of the average fitness.</param>
        public static void SolveStatisticsUI(double min, double max, IGP_FitnessStatistics stats, int top, int bottom, double logScale,
            out int y0, out int y1, out int dev0, out int dev1, out int avg)
        {
            double dev = double.IsNaN(stats.FitnessDeviation) ? 0.0 : stats.FitnessDeviation;
            y0   = MapValue(stats.MinimumFitness, min, max, top, bottom, logScale);
            y1   = MapValue(stats.MaximumFitness, min, max, top, bottom, logScale);
            dev0 = MapValue(stats.AverageFitness - dev, min, max, top, bottom, logScale);
            dev1 = MapValue(stats.AverageFitness + dev, min, max, top, bottom, logScale);
            avg  = MapValue(stats.AverageFitness, min, max, top, bottom, logScale);
        }

        private static int MapValue(double value, double min, double max, int top, int bottom, double logScale)
        {
            double t = (max > min) ? (value - min) / (max - min) : 1.0;
            if ( double.IsNaN(t) )
            {
                t = 0.0;
            }
            t = Math.Max(0.0, Math.Min(1.0, t));
            return (int)(bottom - Math.Pow(t, logScale) * (bottom - top));
        }
    }

    public class GP_SelectedIndexEventArgs : EventArgs
    {
        public GP_SelectedIndexEventArgs(int index0, int index1)
        {
            Index0 = index0;
            Index1 = index1;
        }
        public int Index0 { get; private set; }
        public int Index1 { get; private set; }
    }
}
