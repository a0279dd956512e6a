using System;

namespace Galapagos.Solvers.Evolution
{
    /// <summary>
    /// Values are 0 to 3 in declaration order. Reordering or inserting members changes any stored
    /// integer value.
    /// </summary>
    public enum GP_MutationAlgorithm
    {
        point,
        reversal,
        deletion,
        amplification
    }

    /// <summary>
    /// Species a population belongs to.
    /// </summary>
    public class GP_Species
    {
    }

    public class GP_GenomeSolvedEventArgs : EventArgs
    {
        /// <summary>
        /// Genome is set once here and not checked, so it may be null.
        /// </summary>
        public GP_GenomeSolvedEventArgs(GP_Genome genome)
        {
            Genome = genome;
        }
        public GP_Genome Genome { get; private set; }
    }
}
