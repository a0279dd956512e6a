using System;

namespace Galapagos.Solvers
{
    public enum GP_DensitySearchMethod
    {
        NearestNeighbour,
        AllCoordinates,
        Random
    }

    public enum GP_ComputationResult
    {
        success,
        abort
    }

    /// <summary>
    /// Computes the fitness of a genome and stores it in GP_Genome.Fitness.
    /// </summary>
    public delegate void GP_FitnessDelegate(GP_Genome genome);

    /// <summary>
    /// Returns true when a computation should stop.
    /// </summary>
    public delegate bool GP_AbortDelegate();

    public class GP_GenomeEventArgs : EventArgs
    {
        public delegate void GenomeChangedEventHandler(object sender, GP_GenomeEventArgs e);

        public GP_GenomeEventArgs(int index, GP_Genome genome)
        {
            Index  = index;
            Genome = genome;
        }
        public int       Index  { get; private set; }
        public GP_Genome Genome { get; private set; }
    }
}
