/*
 * Holds one generation of genomes tied to a species and runs fitness evaluation, statistics,
 * mutation and selection over it. ComputeFitness fills in fitness for genomes that lack it, and
 * the statistics and selection methods then read those values. Every aggregate counts only genomes
 * whose fitness is defined. HarvestFittest and RetainFittest rebuild the list from a sorted copy,
 * so element order changes after either call.
 */
namespace Galapagos.Solvers.Evolution
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Foundation for all types of evolutionary algorithms.
    /// Allows execution of mutation, fitness determination and other
    /// simple methods. 
    /// </summary>
    public class GP_Population : List<GP_Genome>
    {
        public delegate void GenomeSolvedEventHandler(object sender, GP_GenomeSolvedEventArgs e);

        GP_Species m_species;

        /// <summary>
        /// The species is required because copies made with the other constructor share this same
        /// species reference.
        /// </summary>
        public GP_Population(GP_Species species)
        {
            if (species == null)
                throw new ArgumentNullException("species");

            m_species = species;
        }

        /// <summary>
        /// Shares the species reference but adds a new GP_Genome built from each source genome, in
        /// the source order.
        /// </summary>
        public GP_Population(GP_Population other)
        {
            if (other == null)
                throw new ArgumentNullException("other");

            m_species = other.m_species;

            foreach (GP_Genome gen in other)
            {
                Add(new GP_Genome(gen));
            }
        }

        public GP_Species Species
        {
            get { return m_species; }
        }

        /// <summary>
        /// Sums only genomes with defined fitness, so an empty or fully unsolved population gives
        /// 0.0.
        /// </summary>
        public double TotalFitness
        {
            get
            {
                double fit = 0.0;

                foreach (GP_Genome genome in this)
                    if (genome.FitnessDefined)
                        fit += genome.FitnessInternal;

                return fit;
            }
        }

        /// <summary>
        /// Returns double.MinValue when no genome has a defined fitness.
        /// </summary>
        public double MaximumFitness
        {
            get
            {
                double res = double.MinValue;

                foreach (GP_Genome genome in this)
                    if (genome.FitnessDefined)
                        res = Math.Max(res, genome.FitnessInternal);

                return res;
            }
        }

        /// <summary>
        /// Uses a strict comparison, so on ties the earliest genome wins. Returns null when no
        /// genome has a defined fitness.
        /// </summary>
        public GP_Genome FittestGenome
        {
            get
            {
                double max = double.MinValue;
                GP_Genome top = null;

                foreach (GP_Genome genome in this)
                    if (genome.FitnessDefined && genome.FitnessInternal > max)
                    {
                        max = genome.FitnessInternal;
                        top = genome;
                    }

                return top;
            }
        }

        /// <summary>
        /// Builds a fresh statistics object on every read. Genomes without fitness are only counted
        /// as ignored.
        /// </summary>
        public IGP_FitnessStatistics FitnessStatistics
        {
            get
            {
                GP_FitnessStatistics stats = new GP_FitnessStatistics();
                stats.Population = this;

                for (int i = 0; i < Count; i++)
                    if (this[i].FitnessDefined)
                    {
                        double val = this[i].FitnessInternal;

                        // The first included value seeds the total, maximum and minimum, so no
                        // sentinel values are needed.
                        if (stats.GenomesIncluded == 0)
                        {
                            stats.TotalFitness = val;
                            stats.MaximumFitness = val;
                            stats.MinimumFitness = val;
                        }
                        else
                        {
                            stats.TotalFitness += val;
                            stats.MaximumFitness = Math.Max(stats.MaximumFitness, val);
                            stats.MinimumFitness = Math.Min(stats.MinimumFitness, val);
                        }
                        stats.GenomesIncluded++;
                    }
                    else
                    {
                        stats.GenomesIgnored++;
                    }

                // With no defined fitness the average is NaN rather than a division by zero.
                if (stats.GenomesIncluded > 0)
                    stats.AverageFitness = stats.TotalFitness / stats.GenomesIncluded;
                else stats.AverageFitness = double.NaN;

                // The deviation is only set for two or more included genomes. It divides by the
                // count, not the count minus one. For fitness values 2 and 4: average 3, squared
                // deltas 1 + 1 = 2, 2 / 2 = 1, deviation 1.
                if (stats.GenomesIncluded > 1)
                {
                    double var = 0.0;

                    for (int i = 0; i < Count; i++)
                    {
                        if (this[i].FitnessDefined)
                        {
                            double delta = stats.AverageFitness - this[i].FitnessInternal;
                            var += delta * delta;
                        }
                    }

                    stats.FitnessDeviation = Math.Sqrt(var / stats.GenomesIncluded);
                }

                return stats;
            }
        }

        /// <summary>
        /// Attempts to determine the average biodiversity (difference between low and high value).
        /// If there are undefined entires, NaN entires will be ignored.
        /// </summary>
        public double BioDiversity
        {
            get
            {
                // Fewer than two genomes cannot spread, so the result is 0.0.
                if (Count < 2)
                    return 0.0;

                double res = 0.0;
                int count = 0;

                // Gene count is taken from the first genome, and every genome is indexed at each
                // gene position, so each genome needs at least that many genes. For two genes with
                // ranges 0.5 and 0.1, the result is 0.3.
                for (int i = 0; i < this[0].Count; i++)
                {
                    double min;
                    double max;

                    if (GeneDiversity(i, out min, out max))
                    {
                        res += max - min;
                        count++;
                    }
                }

                // All genes had only NaN values.
                if (count == 0)
                    return 0.0;

                return res / count;
            }
        }

        /// <summary>
        /// Finds the range of one gene's normalised value across all genomes, skipping NaN. It
        /// returns false if every value was NaN, and min and max then keep their sentinel values.
        /// </summary>
        bool GeneDiversity(int index, out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            bool valid = false;

            for (int i = 0; i < Count; i++)
            {
                double val = this[i][index].NormalisedValue;
                if (double.IsNaN(val)) continue;

                min = Math.Min(min, val);
                max = Math.Max(max, val);
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Raised by ComputeFitness after each genome is evaluated and remapped, so handlers see
        /// the remapped fitness.
        /// </summary>
        public event GenomeSolvedEventHandler GenomeSolved;

        /// <summary>
        /// Linear search by genome id. Returns the first match, or -1 when absent.
        /// </summary>
        public int IndexOf(Guid id)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].GenomeId.Equals(id))
                    return i;

            return -1;
        }

        /// <summary>
        /// Solves all genomes using the specified fitness function.
        /// </summary>
        /// <param name="fitnessFunction">Fitness function applied to each genome without a defined fitness.</param>
        /// <param name="abortDelegate">Optional delegate polled after each genome to request an abort.</param>
        /// <param name="settings">Solver settings used to remap fitness values.</param>
        /// <returns>Abort if the abort delegate requested it, otherwise success.</returns>
        public GP_ComputationResult ComputeFitness(GP_FitnessDelegate fitnessFunction, GP_AbortDelegate abortDelegate, GP_SolverSettings settings)
        {
            if (fitnessFunction == null)
                throw new ArgumentNullException("func_fitness");
            if (settings == null)
                throw new ArgumentNullException("settings");

            // Genomes that already have a defined fitness are skipped, so repeated calls only
            // evaluate new or reset genomes.
            foreach (GP_Genome genome in this)
            {
                if (genome.FitnessDefined == false)
                {
                    fitnessFunction(genome);
                    // Remapping happens before the event and the abort check, so both observe the
                    // final fitness value.
                    settings.RemapFitness(genome);

                    if (GenomeSolved != null)
                    {
                        GenomeSolved(this, new GP_GenomeSolvedEventArgs(genome));
                    }

                    // The abort check runs only after a genome was actually solved. On abort,
                    // later genomes keep an undefined fitness.
                    if (abortDelegate != null && abortDelegate())
                        return GP_ComputationResult.abort;
                }
            }

            return GP_ComputationResult.success;
        }

        /// <summary>
        /// Applies a sequential series of mutations to all elements
        /// in the list.
        /// </summary>
        /// <param name="mutations">Mutations to apply; null entries are skipped.</param>
        internal void Mutate(IEnumerable<GP_Mutation> mutations)
        {
            if (mutations == null)
                throw new ArgumentNullException("mutations");

            // Each mutation runs over the whole population before the next one starts, in the
            // order the sequence yields them.
            foreach (GP_Mutation mut in mutations)
            {
                if (mut == null)
                    continue;

                Mutate(mut);
            }
        }

        internal void Mutate(GP_Mutation mutation)
        {
            if (mutation == null)
                throw new ArgumentNullException("mutation");

            foreach (GP_Genome genome in this)
                mutation.MutateGenome(genome);
        }

        /// <summary>
        /// Takes a certain percentage of elements from an external collection if it has
        /// a higher defined fitness than the entires in this list, then replaces the
        /// weakest elements in this collection.
        /// Will not add genomes with an undefined fitness.
        /// </summary>
        /// <param name="collection">Genomes to harvest from.</param>
        /// <param name="percentage">Maximum percentage of this population to replace.</param>
        /// <returns>Amount of genomes carried over.</returns>
        internal int HarvestFittest(IEnumerable<GP_Genome> collection, int percentage)
        {
            if (collection == null)
                return 0;

            if (percentage <= 0)
                return 0;
            else if (percentage > 100)
                percentage = 100;

            // The transfer limit is a share of this population's size with a floor of one. With 10
            // genomes at 25 percent the limit is (int)2.5 = 2. With 3 genomes at 10 percent,
            // (int)0.3 = 0 is raised to 1.
            int max_transfer = (int)(0.01 * percentage * Count);
            max_transfer = Math.Max(max_transfer, 1);
            List<GP_Genome> my_live = new List<GP_Genome>();
            List<GP_Genome> my_dead = new List<GP_Genome>();
            my_live.AddRange(this);
            my_dead.AddRange(collection);
            // Incoming genomes without fitness are dropped, and if none remain nothing changes.
            my_dead.RemoveAll(GP_Genome.IsUndefinedPredicate);

            if (my_dead.Count == 0)
                return 0;

            // This population is sorted and the incoming list is sorted then reversed, so the two
            // are compared in opposite sort orders.
            my_live.Sort();
            my_dead.Sort();
            my_dead.Reverse();

            int true_count = 0;
            int harvested = 0;
            int index = 0;

            // Walks both lists in step: position k of this population is replaced by a copy of
            // incoming position k while the incoming fitness is higher. The walk stops at the
            // first failure, at the limit, or at the end of either list.
            while (index < my_live.Count && harvested < max_transfer && index < my_dead.Count &&
                my_dead[index].FitnessInternal > my_live[true_count].FitnessInternal)
            {
                // The copy is given zero offspring and a history note, so the carried genome is
                // distinguishable from the incoming one.
                my_live[true_count] = new GP_Genome(my_dead[index]);
                my_live[true_count].Offspring = 0;
                my_live[true_count].AddHistoryRecord("Genome carried over from previous generation.");
                true_count++;
                index++;
                harvested++;
            }

            // The population is rebuilt from the edited copy and sorted, so its order differs from
            // before the call.
            Clear();
            AddRange(my_live);
            Sort();

            return harvested;
        }

        /// <summary>
        /// A non-positive amount empties the population, and an amount at or above Count leaves it
        /// untouched. Otherwise the population is sorted, reversed, and the first amount entries
        /// are kept. For 10 genomes and amount 3, the first 3 after reversal remain.
        /// </summary>
        public void RetainFittest(int amount)
        {
            if (amount <= 0)
            {
                Clear();
                return;
            }
            else if (amount >= Count)
                return;

            List<GP_Genome> my_live = new List<GP_Genome>(this);

            my_live.Sort();
            my_live.Reverse();

            Clear();
            AddRange(my_live.GetRange(0, amount));
        }
    }
}
