using System;
using System.Collections.Generic;

namespace Galapagos.Solvers
{
    /// <summary>
    /// A list of genes with a fitness; genomes sort by their internal fitness, undefined first.
    /// </summary>
    public class GP_Genome : List<GP_Gene>, IComparable<GP_Genome>
    {
        private Guid         m_id       = Guid.NewGuid( );
        private double       m_fitness  = double.NaN;
        private double       m_internal = double.NaN;
        private int          m_offspring;
        private List<string> m_history  = new List<string>( );

        public GP_Genome()
        {
        }
        public GP_Genome(params GP_Gene[] genes)
            : base(genes)
        {
        }
        /// <summary>
        /// Deep copy; the copy keeps the id, fitness, offspring and history.
        /// </summary>
        public GP_Genome(GP_Genome other)
        {
            foreach ( GP_Gene gene in other )
            {
                Add(new GP_Gene(gene));
            }
            m_id        = other.m_id;
            m_fitness   = other.m_fitness;
            m_internal  = other.m_internal;
            m_offspring = other.m_offspring;
            m_history.AddRange(other.m_history);
        }

        public Guid GenomeId
        {
            get { return m_id; }
        }
        /// <summary>
        /// Fitness as computed by the fitness function.
        /// </summary>
        public double Fitness
        {
            get { return m_fitness; }
            set { m_fitness = value; }
        }
        /// <summary>
        /// Fitness as remapped by the solver settings, used for sorting and selection.
        /// </summary>
        public double FitnessInternal
        {
            get { return m_internal; }
            set { m_internal = value; }
        }
        public bool FitnessDefined
        {
            get { return !double.IsNaN(m_internal); }
        }
        public int Offspring
        {
            get { return m_offspring; }
            set { m_offspring = value; }
        }

        public void AddHistoryRecord(string record)
        {
            m_history.Add(record);
        }

        /// <summary>
        /// Euclidean distance between the normalised gene values of two genomes, over the genes
        /// both have.
        /// </summary>
        public double Distance(GP_Genome other)
        {
            double sum = 0.0;
            int count = Math.Min(Count, other.Count);
            for ( int i = 0; i < count; i++ )
            {
                double d = this[i].NormalisedValue - other[i].NormalisedValue;
                if ( !double.IsNaN(d) )
                {
                    sum += d * d;
                }
            }
            return Math.Sqrt(sum);
        }

        public int CompareTo(GP_Genome other)
        {
            return m_internal.CompareTo(other.m_internal);
        }

        public static bool IsUndefinedPredicate(GP_Genome genome)
        {
            return !genome.FitnessDefined;
        }
    }
}
