/*
 * These tests check the selection operators and fitness scalings on populations from
 * Build.Population, where each chromosome's gene 0 is its index. Counts can therefore tally the
 * selections by parent[0]. Counts also requires that no returned parent be found in
 * population.Genome. Every generator is seeded, so the counts and the ranges asserted on them can
 * be reproduced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneBex;
using GarneBex.EvoCOM_improved;
using GarneBex.Interface;
using GarneBex.Selection;
using GarneBex.Selection.Scaling;
using Xunit;

namespace Tests
{
    public class SelectionTests
    {
        /// <summary>
        /// How often each gene (the chromosome's index in Build.Population) is selected.
        /// </summary>
        private static int[] Counts(SelectionAlgorithm<int> selection, IPopulation<int> population, int draws)
        {
            // One slot per chromosome, indexed by gene 0.
            int[] counts = new int[population.Genome.Count];
            for (int d = 0; d < draws; d++)
                foreach (IChromosome<int> parent in selection.Select(population))
                {
                    Assert.DoesNotContain(parent, population.Genome);
                    counts[parent[0]]++;
                }
            return counts;
        }

        [Fact]
        public void ScalingsWeighTheBetterChromosomesMore()
        {
            // Minimising, index 1 (fitness 10) is best and index 2 (fitness 50) is worst.
            double[] fitness = { 30, 10, 50, 20, 40 };
            ScalingAlgorithm<int>[] scalings =
            {
                new LinearRankScaling<int>(EvolutionObjective.Minimize, 1.5),
                new ExponentialRankScaling<int>(EvolutionObjective.Minimize, 0.5),
                new NormalizingScaling<int>(EvolutionObjective.Minimize, 0.1)
            };
            foreach (ScalingAlgorithm<int> scaling in scalings)
            {
                ScalingMapping<int> map = scaling.Scale(Build.Population(fitness));
                // Indices are sorted by raw fitness and their scaled weights taken in that order,
                // so a strictly falling sequence gives the lowest raw fitness the highest weight.
                double[] byFitness = Enumerable.Range(0, 5).OrderBy(i => map.Chromosomes[i].Fitness).Select(i => map.Fitness[i]).ToArray();
                for (int i = 1; i < byFitness.Length; i++)
                    Assert.True(byFitness[i - 1] > byFitness[i], scaling.GetType().Name);
                Assert.All(map.Fitness, w => Assert.True(w > 0, scaling.GetType().Name));
                // TotalFitness must equal the sum of the weights.
                Assert.Equal(map.Fitness.Sum(), map.TotalFitness, 12);
            }
            // The rank scalings give weights that add up to 1.
            Assert.Equal(1, scalings[0].Scale(Build.Population(fitness)).TotalFitness, 12);
            Assert.Equal(1, scalings[1].Scale(Build.Population(fitness)).TotalFitness, 12);
            // Gamma lies in the open interval (0, 1).
            Assert.Throws<GarneBex.Exception.SolnoLorException>(() => new NormalizingScaling<int>(EvolutionObjective.Minimize, 0));
        }

        [Fact]
        public void TournamentSelectionPicksTheFittestOfItsDraws()
        {
            IPopulation<int> population = Build.Population(30, 10, 50, 20, 40);

            // 20 draws of two parents give 40 picks, and every one goes to index 1 (fitness 10)
            // when minimising or index 2 (fitness 50) when maximising.
            int[] min = Counts(new TournamentSelection<int>(2, new Random(1), EvolutionObjective.Minimize, 50), population, 20);
            int[] max = Counts(new TournamentSelection<int>(2, new Random(1), EvolutionObjective.Maximize, 50), population, 20);

            Assert.Equal(40, min[1]);
            Assert.Equal(40, max[2]);
        }

        [Fact]
        public void RouletteWheelSelectionFollowsTheScaledFitness()
        {
            IPopulation<int> population = Build.Population(30, 10, 50, 20, 40);
            RouletteWheelSelection<int> selection = new RouletteWheelSelection<int>(2, new Random(1), EvolutionObjective.Minimize,
                new LinearRankScaling<int>(EvolutionObjective.Minimize, 2).Scale);

            int[] counts = Counts(selection, population, 500);

            // Weights 0, 1/10, 2/10, 3/10, 4/10 from worst (fitness 50) to best (fitness 10).
            Assert.Equal(0, counts[2]);
            // 500 draws of two give 1000 picks; the best weight of 0.4 gives an expected 400, and
            // the range allows for the seeded noise around it.
            Assert.InRange(counts[1], 330, 470);
            // Weights 0.4, 0.3, 0.2 and 0.1 belong to fitness 10, 20, 30 and 40, which are indices
            // 1, 3, 0 and 4.
            Assert.True(counts[1] > counts[3] && counts[3] > counts[0] && counts[0] > counts[4]);
        }

        [Fact]
        public void SUSSelectionSpreadsItsPointersOverAllChromosomes()
        {
            // Ten chromosomes where gene i has fitness i.
            IPopulation<int> ten = Build.Population(Enumerable.Range(0, 10).Select(i => (double)i).ToArray());
            SUSSelection<int> linear = new SUSSelection<int>(2, new Random(1), EvolutionObjective.Minimize,
                new LinearRankScaling<int>(EvolutionObjective.Minimize, 2).Scale);

            int[] counts = Counts(linear, ten, 500);

            // Linear ranking with pressure 2 gives the worst (gene 9) no share and the best (gene 0) the largest.
            Assert.Equal(0, counts[9]);
            Assert.Equal(counts.Max(), counts[0]);
            // At least six distinct chromosomes receive picks out of 1000.
            Assert.True(counts.Count(c => c > 0) >= 6);

            // Normalizing keeps the population order, so the first chromosome holds almost the whole wheel.
            SUSSelection<int> normalizing = new SUSSelection<int>(2, new Random(1), EvolutionObjective.Maximize,
                new NormalizingScaling<int>(EvolutionObjective.Maximize, 0.001).Scale);
            // Fitness 10, 0, 0, 0 under maximising: all 100 picks from 50 draws land on index 0.
            Assert.Equal(100, Counts(normalizing, Build.Population(10, 0, 0, 0), 50)[0]);
        }

        [Fact]
        public void SubPopSelectionMatesWithinTheNeighbourhoodAndLeavesThePopulationAlone()
        {
            Population<int> population = new Population<int>();
            foreach (int x in new[] { 0, 1, 8, 9 })
                population.Genome.Add(Build.Chromosome(0, x, x, 0));
            Utilities.SolnoLorCollections.SolnoLorList<IParameter<int>> parameters =
                Build.Genotype(new Parameter<int>("x", 0, 1, 10), new Parameter<int>("y", 0, 1, 1));
            SubPopSelection selection = new SubPopSelection(new TournamentSelection<int>(2, new Random(2), EvolutionObjective.Minimize, 4),
                0.15, 1, parameters, 10);

            for (int d = 0; d < 40; d++)
            {
                List<IChromosome<int>> parents = selection.Select(population);
                // Parents never differ in gene 0 by more than 1, so each pair comes from one
                // cluster.
                Assert.True(Math.Abs(parents[0][0] - parents[1][0]) <= 1);
            }
            // Selecting leaves the population's genes and order unchanged.
            Assert.Equal(new[] { 0, 1, 8, 9 }, population.Genome.Select(c => c[0]));

            // The largest radius spans the values, not the levels: at the last generation two
            // designs 17.5 apart, in a space whose diagonal is 17.7, are neighbours.
            Population<int> corners = new Population<int>();
            corners.Genome.Add(Build.Chromosome(2, 1, 7, 120, 10, 0, -3));
            corners.Genome.Add(Build.Chromosome(2, 0, 7, 120, 25, 4, 5));
            SubPopSelection wide = new SubPopSelection(new TournamentSelection<int>(2, new Random(2), EvolutionObjective.Minimize, 2), 0.1, 1,
                Build.SteppedGenotype(), 10);
            // Setting the generation counter directly puts the selection at its last generation
            // without running the earlier ones.
            wide.counterGen = 10;
            // Only two designs exist, so differing gene 2 shows that at least one of 20 draws
            // paired both of them.
            Assert.Contains(Enumerable.Range(0, 20).Select(d => wide.Select(corners)), p => p[0][2] != p[1][2]);
        }
    }
}
