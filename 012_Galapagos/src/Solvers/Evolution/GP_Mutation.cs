/*
 * Applies one of four mutation algorithms to a genome and records each change in the genome's
 * history. MutateGenome is the entry point: it skips a non-positive frequency or an empty genome,
 * then dispatches on m_algorithm to one private routine that returns how many mutations it made.
 * Each routine compares GP_Galapagos.RandomValue() against 1.0 / Frequency, so a frequency of 25
 * means each trial mutates when the random value is at most 0.04. The copy constructor and the XML
 * methods carry the same three settings.
 */
using System;
using System.ComponentModel;
using System.Xml;

namespace Galapagos.Solvers.Evolution
{
    /// <summary>
    /// Encapsulated mutation.
    /// </summary>
    public class GP_Mutation
    {
        #region members

        /// <summary>
        /// Contains the algorithm to use during mutation.
        /// </summary>
        private GP_MutationAlgorithm m_algorithm    = GP_MutationAlgorithm.point;
        /// <summary>
        /// Contains the mutation frequency.
        /// </summary>
        private int                  m_frequency    = 25;
        /// <summary>
        /// Contains the maximum gene alteration, expressed as
        /// a percentage of the full gene range.
        /// </summary>
        private int                  m_point_range  = 10;

        #endregion

        /// <summary>
        /// Initializes a new instance of the GP_Mutation class.
        /// </summary>
        public GP_Mutation()
            : base( )
        {
        }

        /// <summary>
        /// Initializes a new instance of the GP_Mutation class.
        /// </summary>
        public GP_Mutation(GP_MutationAlgorithm alg, int freq, int point_range)
            : base( )
        {
            // Values are stored as given, without the clamps the Frequency and PointRange setters
            // apply, so a frequency of zero or less is possible here and is caught in
            // MutateGenome.
            this.m_algorithm   = alg;
            this.m_frequency   = freq;
            this.m_point_range = point_range;
        }


        /// <summary>
        /// Initializes a new instance of the GP_Mutation class.
        /// </summary>
        public GP_Mutation(GP_Mutation other)
            : base( )
        {
            // All three settings are value types, so the copy shares nothing with the source.
            this.m_algorithm = other.m_algorithm;
            this.m_frequency = other.m_frequency;
            this.m_point_range = other.m_point_range;
        }

        #region accessors

        /// <summary>
        /// Gets or sets the algorithm to use during mutation.
        /// </summary>
        [Description("Gets or sets the algorithm to use during mutation.")]
        [Category("Mutation")]
        [DisplayName("Algorithm")]
        public GP_MutationAlgorithm Algorithm
        {
            get { return this.m_algorithm; }
            set { this.m_algorithm = value; }
        }

        /// <summary>
        /// Gets or sets the mutation frequency.
        /// </summary>
        [DisplayName("Frequency")]
        [Category("Mutation")]
        [Description("Determines the frequency at which this mutation occurs. A frequency of 100 means about one in every hundred genes gets mutated.")]
        public int Frequency
        {
            get { return m_frequency; }
            set
            {
                // Frequency is clamped to at least 1, which keeps 1.0 / Frequency finite in the
                // mutation routines.
                m_frequency = value;
                m_frequency = Math.Max(m_frequency, 1);
            }
        }

        /// <summary>
        /// Gets or sets the maximum gene alteration, expressed as
        /// a percentage of the full gene range.
        /// </summary>
        [DisplayName("Point Range")]
        [Description("Determines the range over which point mutations are allowed to act. A range of 25 means the genes can be changed to up to a quarter of the gene limits.")]
        [Category("Mutation")]
        public int PointRange
        {
            get { return m_point_range; }
            set
            {
                // Clamped to 1..100 because the value becomes a fraction of the normalised gene
                // range: 25 gives 0.25.
                m_point_range = value;
                m_point_range = Math.Max(m_point_range, 1);
                m_point_range = Math.Min(m_point_range, 100);
            }
        }


        #endregion

        #region solver

        /// <summary>
        /// Mutates a single genome.
        /// </summary>
        /// <param name="genome">The genome to mutate.</param>
        public int MutateGenome(GP_Genome genome)
        {
            // Guards against a non-positive frequency stored through the constructor or
            // Deserialize, which bypass the setter clamp.
            if ( m_frequency <= 0 )
            {
                return 0;
            }

            if ( genome.Count == 0 )
            {
                return 0;
            }

            // An unrecognised algorithm value, for example one read from XML, falls to the default
            // branch and changes nothing.
            switch ( m_algorithm )
            {
                case GP_MutationAlgorithm.point:
                return MutateGenome_Point(genome);

                case GP_MutationAlgorithm.reversal:
                return MutateGenome_Reversal(genome);

                case GP_MutationAlgorithm.deletion:
                return MutateGenome_Deletion(genome);

                case GP_MutationAlgorithm.amplification:
                return MutateGenome_Amplification(genome);

                default:
                return 0;
            }
        }
        private int MutateGenome_Point(GP_Genome genome)
        {
            // Point mutation is decided once per genome, not once per gene, so at most one gene
            // changes per call.
            if ( GP_Galapagos.RandomValue() > 1.0 / this.Frequency )
            {
                return 0;
            }

            int index      = GP_Galapagos.RandomValue(0, genome.Count);
            // PointRange 10 gives range 0.1, so the offset lies between -0.1 and 0.1 in normalised
            // units.
            double range   = 0.01 * this.PointRange;
            double origVal = genome[index].NormalisedValue;
            double mval    = GP_Galapagos.RandomValue(-range, range, 4);
            double newVal  = origVal;
            newVal = newVal + mval;

            // A zero offset counts as no mutation, so neither history nor the count is touched.
            if ( newVal == origVal )
            {
                return 0;
            }

            //Perform mutation
            genome[index].NormalisedValue = newVal;
            // Both values are taken before the assignment, so the record shows the value
            // requested, not whatever the gene stores after setting it.
            genome.AddHistoryRecord(String.Format("Point Mutation at index {0}: {1:0.0###} -> {2:0.0###}", index, origVal, newVal));
            return 1;
        }
        private int MutateGenome_Deletion(GP_Genome genome)
        {
            int mutations = 0;
            // Walks backwards so that RemoveAt only shifts genes that were already visited; each
            // gene has its own independent chance, and every gene can be removed in one call.
            for ( int i = genome.Count - 1; i >= 0; i-- )
            {
                if ( GP_Galapagos.RandomValue() > 1.0 / this.Frequency )
                {
                    continue;
                }

                genome.RemoveAt(i);
                mutations = mutations + 1;
                genome.AddHistoryRecord(String.Format("Deletion Mutation at index {0}", i));
            }

            return mutations;
        }
        private int MutateGenome_Reversal(GP_Genome genome)
        {
            int mutations = 0;
            // Stops one short of the end because each swap pairs a gene with the next one.
            for ( int i = 0; i < genome.Count - 1; i++ )
            {
                if ( GP_Galapagos.RandomValue() > 1.0 / this.Frequency )
                {
                    continue;
                }

                GP_Gene A = genome[i];
                GP_Gene B = genome[i + 1];

                genome[i]     = B;
                // After a swap the former gene i sits at i + 1 and is tested again on the next
                // pass, so one gene can be carried several places to the right in a single call.
                genome[i + 1] = A;

                // A swap counts as two mutations because two positions change.
                mutations = mutations + 2;
                genome.AddHistoryRecord(String.Format("Reversal Mutation at indices {0} & {1}", i, i + 1));
            }

            return mutations;
        }
        private int MutateGenome_Amplification(GP_Genome genome)
        {
            int mutations = 0;
            for ( int i = 0; i < genome.Count; i++ )
            {
                if ( GP_Galapagos.RandomValue() > 1.0 / this.Frequency )
                {
                    continue;
                }

                GP_Gene copy = new GP_Gene(genome[i]);

                // Skipping past the inserted copy keeps it from being tested and amplified again
                // in this same pass.
                genome.Insert(i + 1, copy);
                i = i + 1;

                mutations = mutations + 1;
                // i - 1 is the current index of the original gene, which already reflects any
                // copies inserted earlier in the loop.
                genome.AddHistoryRecord(String.Format("Amplification Mutation at index {0}", i - 1));
            }

            return mutations;
        }
        #endregion

        #region serialization

        /// <summary>
        /// This method saves this instance in XML format.
        /// </summary>
        public void Serialize(XmlWriter writer)
        {
            // The algorithm is written as its integer value; Deserialize casts it back.
            writer.WriteElementString("mutation_algorithm", ((int)this.m_algorithm).ToString( ));
            writer.WriteElementString("mutation_pointrange", this.m_point_range.ToString( ));
            writer.WriteElementString("mutation_frequency", this.m_frequency.ToString( ));
        }
        /// <summary>
        /// This method loads this instance from XML format.
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            // val starts at 1 before parsing the algorithm element.
            int val = 1;
            GP_SolverSettings.ParseXmlInteger(node, "mutation_algorithm", ref val);
            this.m_algorithm = (GP_MutationAlgorithm)val;

            // Parsed values go straight into the fields, so the setter clamps are not applied.
            GP_SolverSettings.ParseXmlInteger(node, "mutation_pointrange", ref m_point_range);
            GP_SolverSettings.ParseXmlInteger(node, "mutation_frequency", ref m_frequency);
        }



        #endregion


    }
}
