/*
 * Evolves a population of 40 five-gene genomes for 12 generations, keeping each generation's
 * fitness statistics. Each new generation breeds the fitter half twice into mutated children. The
 * final population is then fed to a density search and to the three controls, and a timer closes
 * the form after the given number of seconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Galapagos.GUI;
using Galapagos.Solvers;
using Galapagos.Solvers.Evolution;

// Example for the Galapagos library: evolves made-up genomes a few generations, prints what the
// solver helpers compute and shows the three controls. Argument: seconds to show the form (default 5).
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        double seconds = args.Length > 0 ? double.Parse(args[0]) : 5.0;
        // The fixed seed makes the starting gene values the same from run to run.
        var rnd = new Random(1);
        var pop = new GP_Population(new GP_Species());
        for (int i = 0; i < 40; i++)
            pop.Add(new GP_Genome(Enumerable.Range(0, 5).Select(k => new GP_Gene(rnd.Next(0, 101), 0, 100)).ToArray()));

        // The fitness is the sum of the genes' normalised values, written into the genome's
        // Fitness.
        GP_FitnessDelegate fitness = g => g.Fitness = g.Sum(gene => gene.NormalisedValue);
        var settings = new GP_SolverSettings();
        var mutation = new GP_Mutation(GP_MutationAlgorithm.point, 2, 20);
        var stats = new List<IGP_FitnessStatistics>();
        for (int gen = 0; gen < 12; gen++)
        {
            pop.ComputeFitness(fitness, null, settings);
            var s = pop.FitnessStatistics;
            stats.Add(s);
            Console.WriteLine("generation {0}: min {1:0.000} avg {2:0.000} max {3:0.000} dev {4:0.000} biodiversity {5:0.000}",
                gen, s.MinimumFitness, s.AverageFitness, s.MaximumFitness, s.FitnessDeviation, pop.BioDiversity);
            // next generation: the fitter half bred into mutated children
            var next = new GP_Population(pop.Species);
            // A copy is trimmed, so pop keeps all its genomes for the statistics already taken.
            var parents = new GP_Population(pop);
            // Keeps 40 / 2 = 20 parents; concatenating them with themselves gives each parent two
            // children, so every generation again has 40 genomes.
            parents.RetainFittest(pop.Count / 2);
            foreach (GP_Genome parent in parents.Concat(parents))
            {
                // The child is built from new gene objects, so the parents, which are still in
                // pop, are not the genes MutateGenome works on.
                var child = new GP_Genome(parent.Select(g => new GP_Gene(g)).ToArray());
                mutation.MutateGenome(child);
                next.Add(child);
            }
            // The children of the last pass are dropped, so pop stays the population whose fitness
            // and statistics were computed in generation 11.
            if (gen < 11) pop = next;
        }

        var search = new GP_DensitySearch(5);
        search.SetMinMaxFromGenome(pop[0]);
        foreach (GP_Genome g in pop) search.AddGenome(g);
        GP_Genome isolated = search.FindIsolatedGenome(GP_DensitySearchMethod.NearestNeighbour);
        Console.WriteLine("isolated genome: {0}", string.Join(" ", isolated.Select(g => g.Value)));
        Console.WriteLine("fittest genome: {0} fitness {1:0.000}", string.Join(" ", pop.FittestGenome.Select(g => g.Value)), pop.FittestGenome.Fitness);

        var form = new Form { Text = "Galapagos example", ClientSize = new Size(760, 420) };
        var listPanel = new Panel { Dock = DockStyle.Left, Width = 260, AutoScroll = true };
        var list = new GP_GenomeList { Dock = DockStyle.Top };
        list.AddGenome(pop);
        list.SelectionChanged += (o, e) => Console.WriteLine("list selection: {0}", e.Index);
        listPanel.Controls.Add(list);
        var chart = new GP_SpeciesStatistics { Dock = DockStyle.Bottom, Height = 180 };
        chart.SetStatistics(stats);
        chart.SelectedIndexChanged += (o, e) => Console.WriteLine("statistics selection: {0}..{1}", e.Index0, e.Index1);
        var map = new GP_GenomeMap { Dock = DockStyle.Fill, Iterations = 1000 };
        form.Controls.Add(map);
        form.Controls.Add(chart);
        // The Fill map is added first so that the Bottom chart and the Left list panel, added
        // after it, dock first and the map fills the rest.
        form.Controls.Add(listPanel);
        form.Shown += (o, e) =>
        {
            map.SetGenomes(pop);
            list.SelectedIndex = 0;
            // stats has one entry per generation, so Count - 1 is 11, the last generation.
            chart.SetSelection(stats.Count - 1);
        };
        // The added millisecond keeps an argument of 0 from giving an interval of 0: 0 seconds
        // gives 1 ms, and 5 seconds gives 5001 ms.
        var timer = new Timer { Interval = (int)(seconds * 1000) + 1 };
        timer.Tick += (o, e) => form.Close();
        timer.Start();
        Application.Run(form);
        // Reached only once Application.Run returns, after the timer has closed the form.
        Console.WriteLine("form closed");
    }
}
