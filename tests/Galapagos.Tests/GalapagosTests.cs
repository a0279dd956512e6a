/*
 * Tests the genome list, genome map and species chart controls, along with the population, density
 * search, mutation and genome table types. Populations are built from genomes whose genes range
 * over 0..100, and fitness is set to the first gene's value. Controls are painted into bitmaps,
 * and pixels are counted to check the drawing. Test parallelization is switched off for the
 * assembly, so these tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Galapagos.GUI;
using Galapagos.Solvers;
using Galapagos.Solvers.Evolution;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GalapagosTests
{
    // Population of genomes with two genes 0..100; fitness = the first gene value.
    static GP_Population Population(params int[][] genes)
    {
        // Each int array becomes one genome with one gene per value, all limited to 0..100.
        var pop = new GP_Population(new GP_Species());
        foreach (int[] g in genes)
            pop.Add(new GP_Genome(g.Select(v => new GP_Gene(v, 0, 100)).ToArray()));
        // The fitness delegate copies gene 0 into Fitness. The abort callback is null.
        pop.ComputeFitness(g => g.Fitness = g[0].Value, null, new GP_SolverSettings());
        return pop;
    }

    /// <summary>
    /// The sample fitnesses are 10, 40, 30, 20 in insertion order, and the second genes are 0, 100,
    /// 50, 20.
    /// </summary>
    static GP_Population Sample() => Population(new[] { 10, 0 }, new[] { 40, 100 }, new[] { 30, 50 }, new[] { 20, 20 });

    /// <summary>
    /// DrawToBitmap renders the control off screen, so its painting can be checked pixel by pixel.
    /// </summary>
    static Bitmap Draw(Control c)
    {
        var bmp = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(bmp, new Rectangle(Point.Empty, c.Size));
        return bmp;
    }

    static int CountPixels(Bitmap bmp, Func<Color, bool> match)
    {
        int n = 0;
        for (int x = 0; x < bmp.Width; x++)
            for (int y = 0; y < bmp.Height; y++)
                if (match(bmp.GetPixel(x, y))) n++;
        return n;
    }

    [Fact]
    public void GenomeListSortsSelectsTrimsAndPaints()
    {
        var list = new GP_GenomeList { Width = 200 };
        var seen = new List<GP_Genome>();
        list.SelectionChanged += (s, e) => seen.Add(e.Genome);
        list.AddGenome(Sample());
        // Lowering MaxCount to 3 keeps the three fittest, listed from best down: 40, 30, 20.
        list.MaxCount = 3;
        Assert.Equal(new double[] { 40, 30, 20 }, list.Genomes.Select(g => g.Fitness));
        list.SelectedIndex = 1;
        // Selecting index 1 raises SelectionChanged once, carrying the genome with fitness 30.
        Assert.Equal(30, seen.Single().Fitness);
        Bitmap bmp = Draw(list);
        Assert.Equal(66, list.Height);
        // capsule segments use the blend colours between light and dark green
        Assert.True(CountPixels(bmp, c => c.G > c.R && c.G > c.B + 60) > 50);
    }

    [Fact]
    public void GenomeListClearDropsSelection()
    {
        var list = new GP_GenomeList();
        list.AddGenome(Sample());
        list.SelectedIndex = 1;
        // Clear also drops the selection, so genomes added afterwards start with none selected.
        list.Clear();
        list.AddGenome(Sample());
        Assert.Null(list.SelectedGenome);
    }

    [Fact]
    public void GenomeMapLaysOutGenomesOnItsThread()
    {
        var form = new Form { ClientSize = new Size(200, 200) };
        var map = new GP_GenomeMap { Dock = DockStyle.Fill, Iterations = 200 };
        form.Controls.Add(map);
        form.Show();
        GP_Population pop = Sample();
        pop[0].Offspring = 1;
        map.SetGenomes(pop);
        int dark = 0;
        // The map lays out on another thread, so the test pumps messages and polls up to 100
        // times, 20 ms apart, until dark pixels appear.
        for (int i = 0; i < 100 && dark == 0; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
            dark = CountPixels(Draw(map), c => c.R < 80 && c.G < 80 && c.B < 80);
        }
        form.Close();
        Assert.True(dark > 0);
    }

    [Fact]
    public void GenomeMapKeepsGenomesWhenDistanceWeightChanges()
    {
        var map = new GP_GenomeMap { Iterations = 1 };
        map.SetGenomes(Sample());
        // Changing DistanceWeight after SetGenomes must keep all four genomes.
        map.DistanceWeight = 0.01;
        Assert.Equal(4, map.Genomes().Count);
    }

    [Fact]
    public void SpeciesStatisticsPaintsBandsAndShiftsSelection()
    {
        var chart = new GP_SpeciesStatistics { Size = new Size(200, 120) };
        var stats = new List<IGP_FitnessStatistics>();
        for (int i = 0; i < 5; i++)
            stats.Add(Population(new[] { 10 + 10 * i, 0 }, new[] { 30, 0 }, new[] { 40 + 10 * i, 0 }).FitnessStatistics);
        var events = new List<string>();
        chart.SelectedIndexChanged += (s, e) => events.Add(e.Index0 + ".." + e.Index1);
        chart.SetStatistics(stats);
        // SetSelection(1,3) raises "1..3". Shifting by 3 ends at 2..4, the last range that fits
        // five statistics, and returns true. A further shift by 1 changes nothing, returns false
        // and raises no event.
        chart.SetSelection(1, 3);
        Assert.True(chart.ShiftSelection(3));
        Assert.False(chart.ShiftSelection(1));
        Assert.Equal(new[] { "1..3", "2..4" }, events);
        Bitmap bmp = Draw(chart);
        // the population band between minimum and maximum is filled with its colour
        Assert.True(CountPixels(bmp, c => c == chart.GraphPopulation) > 50);
    }

    [Theory]
    [InlineData(GP_DensitySearchMethod.NearestNeighbour)]
    [InlineData(GP_DensitySearchMethod.AllCoordinates)]
    public void DensitySearchFindsIsolatedCoordinate(GP_DensitySearchMethod method)
    {
        // points crowd 0..50 of a 0..100 axis; the isolated place is near 100
        var search = new GP_DensitySearch(1);
        // The bounds come from the gene's limits, here 0..100.
        search.SetMinMaxFromGenome(new GP_Genome(new GP_Gene(0, 0, 100)));
        for (int v = 0; v <= 50; v += 5)
            search.AddGenome(new GP_Genome(new GP_Gene(v, 0, 100)));
        Assert.True(search.FindIsolatedCoordinate(method, 200)[0] > 80);
        GP_Genome genome = search.FindIsolatedGenome(method, 200);
        // The isolated genome lands in the empty upper part and keeps the gene's upper limit of
        // 100.
        Assert.True(genome[0].Value > 80 && genome[0].UpperLimit == 100);
    }

    [Fact]
    public void PopulationStatisticsHarvestAndRetain()
    {
        GP_Population pop = Sample();
        IGP_FitnessStatistics s = pop.FitnessStatistics;
        // For fitnesses 10, 40, 30, 20 the mean is 25, and the squared deviations 225+225+25+25 =
        // 500 divided by 4 give 125, hence sqrt(125).
        Assert.Equal(new[] { 10, 40, 25, 100 }, new[] { s.MinimumFitness, s.MaximumFitness, s.AverageFitness, s.TotalFitness }.Select(d => (int)d));
        Assert.Equal(Math.Sqrt(125), s.FitnessDeviation, 9);
        // spread of gene 0 is 0.3 and of gene 1 is 1.0
        Assert.Equal(0.65, pop.BioDiversity, 9);

        GP_Population other = Population(new[] { 90, 0 }, new[] { 25, 0 }, new[] { 5, 0 });
        // Two of the other genomes (90 and 25) replace the two weakest (10 and 20). The population
        // stays at four and comes back in ascending fitness order.
        Assert.Equal(2, pop.HarvestFittest(other, 50));
        Assert.Equal(new double[] { 25, 30, 40, 90 }, pop.Select(g => g.Fitness));
        // RetainFittest(2) keeps 90 and 40, listed from best down.
        pop.RetainFittest(2);
        Assert.Equal(new double[] { 90, 40 }, pop.Select(g => g.Fitness));
    }

    [Fact]
    public void ComputeFitnessSkipsSolvedGenomesAndAborts()
    {
        GP_Population pop = Sample();
        pop.Add(new GP_Genome(new GP_Gene(70, 0, 100)));
        pop.Add(new GP_Genome(new GP_Gene(80, 0, 100)));
        var solved = new List<GP_Genome>();
        pop.GenomeSolved += (s, e) => solved.Add(e.Genome);
        // Genomes that already have fitness are skipped. The abort callback returns true, so only
        // pop[4] is computed (-1) and reported through GenomeSolved before the run stops with
        // abort.
        Assert.Equal(GP_ComputationResult.abort, pop.ComputeFitness(g => g.Fitness = -1, () => true, new GP_SolverSettings()));
        Assert.Same(pop[4], solved.Single());
        Assert.False(pop[5].FitnessDefined);
        // The second run only has pop[5] left to compute, which gets 2. FitnessInternal shows the
        // earlier values untouched.
        Assert.Equal(GP_ComputationResult.success, pop.ComputeFitness(g => g.Fitness = 2, () => false, new GP_SolverSettings()));
        Assert.Equal(new double[] { 10, 40, 30, 20, -1, 2 }, pop.Select(g => g.FitnessInternal));
    }

    [Fact]
    public void MutationsAndXmlRoundTrip()
    {
        GP_Genome genome = Sample()[1];
        // Amplification at frequency 1 duplicates each gene of [40,100], reports 2 and gives 40,
        // 40, 100, 100.
        Assert.Equal(2, new GP_Mutation(GP_MutationAlgorithm.amplification, 1, 10).MutateGenome(genome));
        Assert.Equal(new[] { 40, 40, 100, 100 }, genome.Select(g => g.Value));
        // Reversal reverses the gene order in place.
        new GP_Mutation(GP_MutationAlgorithm.reversal, 1, 10).MutateGenome(genome);
        Assert.Equal(new[] { 40, 100, 100, 40 }, genome.Select(g => g.Value));
        // Deletion at frequency 1 removes all four genes and reports 4.
        Assert.Equal(4, new GP_Mutation(GP_MutationAlgorithm.deletion, 1, 10).MutateGenome(genome));
        Assert.Empty(genome);

        var mutation = new GP_Mutation(GP_MutationAlgorithm.point, 1, 10);
        int[] values = Enumerable.Range(0, 5).Select(i =>
        {
            var point = new GP_Genome(new GP_Gene(50, 0, 100));
            mutation.MutateGenome(point);
            return point[0].Value;
        }).ToArray();
        // A point range of 10 keeps each mutated value within 50 ± 10, and at least one of five
        // runs must actually change it.
        Assert.All(values, v => Assert.InRange(v, 40, 60));
        Assert.Contains(values, v => v != 50);

        var text = new StringWriter();
        using (XmlWriter w = XmlWriter.Create(text))
        {
            w.WriteStartElement("m");
            // Serialize writes algorithm, frequency and point range into the element, and
            // Deserialize reads all three back.
            new GP_Mutation(GP_MutationAlgorithm.deletion, 7, 33).Serialize(w);
            w.WriteEndElement();
        }
        var doc = new XmlDocument();
        doc.LoadXml(text.ToString());
        var copy = new GP_Mutation();
        copy.Deserialize(doc.DocumentElement);
        Assert.Equal(new object[] { GP_MutationAlgorithm.deletion, 7, 33 }, new object[] { copy.Algorithm, copy.Frequency, copy.PointRange });
    }

    [Fact]
    public void GenomeTableFindsDuplicatesByGeneValues()
    {
        var table = new GP_GenomeTable();
        GP_Population pop = Sample();
        // Passing false only looks a genome up. Passing true also stores a missing one, which is
        // why the second call still returns false and the final count is two.
        Assert.False(table.Contains(pop[0], false));
        Assert.False(table.Contains(pop[0], true));
        // Matching goes by gene values alone, so different limits (0..50) still find the stored
        // genome.
        Assert.True(table.Contains(new GP_Genome(new GP_Gene(10, 0, 50), new GP_Gene(0, 0, 50)), false));
        // A one-gene genome with value 10 does not match the two-gene entry, so it is stored as a
        // second entry.
        Assert.False(table.Contains(new GP_Genome(new GP_Gene(10, 0, 100)), true));
        Assert.Equal(2, table.Count);
    }
}
