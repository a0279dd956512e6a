namespace Galapagos.Solvers.Evolution
{
    /// <summary>
    /// Fitness statistics of one population.
    /// </summary>
    public interface IGP_FitnessStatistics
    {
        GP_Population Population { get; }
        double TotalFitness { get; }
        double MaximumFitness { get; }
        double MinimumFitness { get; }
        double AverageFitness { get; }
        double FitnessDeviation { get; }
        int GenomesIncluded { get; }
        int GenomesIgnored { get; }
    }

    /// <summary>
    /// Every field has a public setter and nothing ties them together. AverageFitness is not
    /// derived from TotalFitness, so whoever fills one object must set each field consistently.
    /// </summary>
    public class GP_FitnessStatistics : IGP_FitnessStatistics
    {
        public GP_Population Population { get; set; }
        public double TotalFitness { get; set; }
        public double MaximumFitness { get; set; }
        public double MinimumFitness { get; set; }
        public double AverageFitness { get; set; }
        public double FitnessDeviation { get; set; }
        /// <summary>
        /// GenomesIncluded and GenomesIgnored are separate counts; their sum is not stored.
        /// </summary>
        public int GenomesIncluded { get; set; }
        public int GenomesIgnored { get; set; }
    }
}
