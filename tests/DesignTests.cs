/*
 * Tests the design-of-experiments side of GarneBex: how ConstrainedIntGenotypeBuilder orders a
 * parameter list and fills in its values and header, and how RandomIntDOE, SobolIntDOE,
 * DiagonalIntDOE and UserIntDOE turn that list into an initial population. Most tests build their
 * parameters through Build.Genotype, so the constants stand first, and every generator draws from
 * one shared seeded Random. The UserIntDOE tests also cover picking designs from a catalog and
 * exporting a population to a temporary file and reading it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarneBex;
using GarneBex.DOE;
using GarneBex.DOE.Alleles;
using GarneBex.EvoCOM_improved;
using GarneBex.GUI;
using GarneBex.Interface;
using GarneBex.Serialize;
using Utilities.SolnoLorCollections;
using Xunit;

namespace Tests
{
    public class DesignTests
    {
        /// <summary>
        /// Seeded, but shared by the whole class, so the draws a test sees depend on which tests
        /// used it before; the checks on randomly drawn genes test membership and ranges, not exact
        /// values.
        /// </summary>
        private static readonly Random generator = new Random(5);

        [Fact]
        public void SetGenotypePutsConstantsFirstInTheirOrderAndBuildsValuesAndHeader()
        {
            // The two constants stand on either side of the variable, so the ordering check shows
            // that C1 and C2 both move ahead of V1 and keep their order.
            SolnoLorList<IParameter<int>> parameters = new SolnoLorList<IParameter<int>>();
            parameters.Add(new Parameter<int>("C1", 7));
            // Start 10, step 5, 4 levels: values 10 + 5k for k = 0..3, that is 10, 15, 20, 25, the
            // last being the upper bound checked below.
            parameters.Add(new Parameter<int>("V1", 10, 5, 4));
            parameters.Add(new Parameter<int>("C2", 9));
            ProjectParameter<int> projParam = new ProjectParameter<int>();

            // The builder sorts the list in place and writes the header into projParam; nothing it
            // returns is used.
            new ConstrainedIntGenotypeBuilder("test").SetGenotype(parameters, projParam);

            Assert.Equal(new[] { "C1", "C2", "V1" }, parameters.Select(p => p.Label));
            // The header is ID and Label followed by the parameter labels in their sorted order.
            Assert.Equal(new[] { "ID", "Label", "C1", "C2", "V1" }, projParam.HeaderChromosomeListString);
            Assert.Equal(new List<int> { 10, 15, 20, 25 }, parameters[2].Values);
            Assert.Equal(25, parameters[2].UpperBound);
            // IDs are the 1-based positions after sorting.
            Assert.Equal(new[] { 1, 2, 3 }, parameters.Select(p => p.ID));
            // The first design of a two-design random DOE starts with the two constants, and its
            // NumOfConstant counts them.
            IChromosome<int> design = new RandomIntDOE(2, generator, EvolutionObjective.Minimize).Generate(parameters)[0];
            Assert.Equal(new List<int> { 7, 9 }, Build.Genes(design).Take(2).ToList());
            Assert.Equal(2, design.NumOfConstant);
        }

        [Fact]
        public void RandomIntDOEDrawsGenesFromTheValues()
        {
            // x takes 10, 15, 20, 25 and y takes 1, 3, 5, so a gene such as 2 lies within y's
            // bounds but is not one of its values.
            SolnoLorList<IParameter<int>> parameters = Build.Genotype(new Parameter<int>("C", 3), new Parameter<int>("x", 10, 5, 4), new Parameter<int>("y", 1, 2, 3));

            IPopulation<int> population = new RandomIntDOE(20, generator, EvolutionObjective.Minimize).Generate(parameters);

            Assert.Equal(20, population.Genome.Count);
            foreach (IChromosome<int> chromosome in population.Genome)
            {
                Assert.Equal(3, chromosome[0]);
                Assert.Contains(chromosome[1], parameters[1].Values);
                Assert.Contains(chromosome[2], parameters[2].Values);
            }
            // Twenty draws over four values of x should not all land on the same one.
            Assert.True(population.Genome.Select(c => c[1]).Distinct().Count() > 1);
        }

        [Fact]
        public void SobolIntDOEFillsTheBoundsInSobolOrder()
        {
            SolnoLorList<IParameter<int>> line = Build.Genotype(new Parameter<int>("C", 3), new Parameter<int>("x", 0, 1, 8));
            IPopulation<int> points = new SobolIntDOE(7, generator, EvolutionObjective.Minimize).Generate(line);
            // Base-2 van der Corput from the second point: 1/2, 1/4, 3/4, 1/8, 5/8, 3/8, 7/8 of 8.
            Assert.Equal(new[] { 4, 2, 6, 1, 5, 3, 7 }, points.Genome.Select(c => c[1]));
            // The constant stays at gene 0, and the one-dimensional sequence above lands on x.
            Assert.All(points.Genome, c => Assert.Equal(3, c[0]));

            // x is listed first, but sorting moves the constant C to gene 0, so c[1] is x (10..25)
            // and c[2] is y (-4..4, nine levels).
            SolnoLorList<IParameter<int>> box = Build.Genotype(new Parameter<int>("x", 10, 5, 4), new Parameter<int>("C", 3), new Parameter<int>("y", -4, 1, 9));
            IPopulation<int> population = new SobolIntDOE(16, generator, EvolutionObjective.Minimize).Generate(box);
            Assert.All(population.Genome, c => Assert.InRange(c[1], 10, 25));
            Assert.All(population.Genome, c => Assert.InRange(c[2], -4, 4));
            // c[1] * 100 + c[2] gives each (x, y) pair its own number because y stays within
            // -4..4; 16 distinct numbers means none of the 16 points out of 4 x 9 = 36 repeats.
            Assert.Equal(16, population.Genome.Select(c => c[1] * 100 + c[2]).Distinct().Count());

            // Forty-one two-level variables; ThrowsAny also accepts exceptions derived from
            // ArgumentException.
            Parameter<int>[] tooMany = Enumerable.Range(0, 41).Select(i => new Parameter<int>("v" + i, 0, 1, 2)).ToArray();
            Assert.ThrowsAny<ArgumentException>(() => new SobolIntDOE(2, generator, EvolutionObjective.Minimize).Generate(Build.Genotype(tooMany)));
        }

        [Fact]
        public void DiagonalIntDOEGivesDistinctDesigns()
        {
            // x has 4 levels and y has 5, so there are 20 designs; the test takes distinct labels
            // as distinct designs.
            SolnoLorList<IParameter<int>> parameters = Build.Genotype(new Parameter<int>("C", 3), new Parameter<int>("x", 0, 1, 4), new Parameter<int>("y", 0, 1, 5));

            IPopulation<int> population = new DiagonalIntDOE(6, generator, EvolutionObjective.Minimize).Generate(parameters);

            Assert.Equal(6, population.Genome.Select(c => c.Label).Distinct().Count());
            foreach (IChromosome<int> chromosome in population.Genome)
            {
                Assert.Equal(3, chromosome[0]);
                Assert.Contains(chromosome[1], parameters[1].Values);
                Assert.Contains(chromosome[2], parameters[2].Values);
            }

            // Steps other than 1: the genes are values, and a parameter with as many levels as
            // experiments (t with 5, n with 6 for 5 experiments) stays within its values.
            SolnoLorList<IParameter<int>> stepped = Build.SteppedGenotype();
            IPopulation<int> diagonal = new DiagonalIntDOE(8, generator, EvolutionObjective.Minimize).Generate(stepped);
            // Design i puts each variable at level i modulo its level count; for i = 5 that gives
            // w = 10 + 5 * 1 = 15, n = 5, t = -3 + 2 * 0 = -3.
            for (int i = 0; i < 8; i++)
                Assert.Equal(new List<int> { 7, 120, 10 + 5 * (i % 4), i % 6, -3 + 2 * (i % 5) }, Build.Genes(diagonal[i]));
            foreach (IChromosome<int> chromosome in new DiagonalIntDOE(5, generator, EvolutionObjective.Minimize).Generate(stepped).Genome)
                for (int i = 0; i < 5; i++)
                    Assert.Contains(chromosome[i], stepped[i].Values);

            // More experiments than the 4 x 5 designs: each design once, then repeats.
            IPopulation<int> all = null;
            // Generate has to return within ten seconds even after the 20 distinct designs run
            // out; all is read only after Finishes has returned.
            Build.Finishes(() => all = new DiagonalIntDOE(25, generator, EvolutionObjective.Minimize).Generate(parameters));
            Assert.Equal(25, all.Genome.Count);
            Assert.Equal(20, all.Genome.Take(20).Select(c => c.Label).Distinct().Count());
        }

        [Fact]
        public void UserIntDOETakesTheBestDistinctDesignsOfACatalogAndTopsUp()
        {
            // One constant 3 and x with the values 0..7.
            SolnoLorList<IParameter<int>> parameters = Build.Genotype(new Parameter<int>("C", 3), new Parameter<int>("x", 0, 1, 8));
            ChromCatalog<int> catalog = new ChromCatalog<int>();
            // x = 1 appears twice; each entry has one constant, genes { 3, x } and fitness x * 10.
            foreach (int x in new[] { 5, 1, 1, 6, 2 })
            {
                Chromosome<int> evaluated = Build.Chromosome(1, x * 10, 3, x);
                evaluated.Objectives.Add(new Objective("f", x * 10));
                catalog.Add(evaluated);
            }
            UserIntDOE doe = new UserIntDOE(new SobolIntDOE(4, generator, EvolutionObjective.Minimize));

            // Under Minimize the best three distinct designs are x = 1 (fitness 10, taken once
            // despite the duplicate), x = 2 (20) and x = 5 (50); x = 6 (60) is left out.
            doe.AcquireBestPopulation(catalog, 3);
            IPopulation<int> population = doe.Generate(parameters);

            // The three picked designs come in order of fitness, and the missing fourth is topped
            // up from the Sobol DOE, whose first point on eight levels is 4.
            Assert.Equal(new[] { 1, 2, 5, 4 }, population.Genome.Select(c => c[1]));
            Assert.Equal(new[] { 1, 2, 3, 4 }, population.Genome.Select(c => c.ID));
            // Picked designs carry no fitness or objectives, while the catalog entries checked
            // next keep theirs.
            Assert.All(population.Genome, c => Assert.True(double.IsNaN(c.Fitness) && c.Objectives.Count == 0));
            // The catalog keeps its results, the design that stands in it twice too.
            Assert.Equal(new[] { 10.0, 10, 20, 50, 60 }, catalog.Select(c => c.Fitness));
            Assert.All(catalog, c => Assert.Single(c.Objectives));

            // Under Maximize the highest fitness is the best.
            ChromCatalog<int> maximized = new ChromCatalog<int>();
            // Under Maximize the two highest are 600 (x = 1) and 576 (x = 3).
            double[] fitness = { 27, 600, 125, 576 };
            for (int x = 0; x < fitness.Length; x++)
                maximized.Add(Build.Chromosome(1, fitness[x], 3, x));
            UserIntDOE best = new UserIntDOE(new RandomIntDOE(2, generator, EvolutionObjective.Maximize));
            best.AcquireBestPopulation(maximized, 2);
            Assert.Equal(new[] { 1, 3 }, best.InitialPopulation.Genome.Select(c => c[1]));

            // Genes 1, 23 and 12, 3 are two designs.
            Chromosome<int> oneTwentyThree = Build.Chromosome(0, double.NaN, 1, 23);
            // The genes are compared one by one, so { 1, 23 } and { 12, 3 } differ even though
            // both read as 123 when written side by side.
            Assert.False(oneTwentyThree.IsAlreadyProcessed(oneTwentyThree, new List<Chromosome<int>> { Build.Chromosome(0, 1, 12, 3) }));
        }

        [Fact]
        public void ExportedPopulationIsReadBackAsDOE()
        {
            // A unique name via a Guid; the export adds ".txt", which is the name read back and
            // deleted below.
            string path = Path.Combine(Path.GetTempPath(), "garnebex-doe-" + Guid.NewGuid());
            ProjectParameter<int> projParam = new ProjectParameter<int>();
            // Sorted to C, x, y, so the exported rows hold the constant first.
            SolnoLorList<IParameter<int>> parameters = Build.Genotype(projParam, new Parameter<int>("x", 0, 1, 8), new Parameter<int>("C", 3), new Parameter<int>("y", 0, 1, 8));
            Population<int> population = (Population<int>)new SobolIntDOE(5, generator, EvolutionObjective.Minimize).Generate(parameters);
            for (int i = 0; i < population.Genome.Count; i++)
            {
                // IDs 1..5 and one objective per design give the export an ID column and an
                // objective column to write.
                population[i].ID = i + 1;
                population[i].Objectives.Add(new Objective("f", i));
            }
            try
            {
                // The first export extends the header list of projParam, so the second one writes
                // a header that names the objective and the fixed columns twice.
                UserIntDOE.ExportPopulationAsDOE(population, projParam, path);
                UserIntDOE.ExportPopulationAsDOE(population, projParam, path);
                UserIntDOE doe = new UserIntDOE(new RandomIntDOE(5, generator, EvolutionObjective.Minimize));

                // A return value of 0 is what the test expects from a successful read, despite the
                // doubled header.
                Assert.Equal(0, doe.AcquireDOEFromFile(parameters, path + ".txt"));

                Assert.Equal(population.Genome.Select(Build.Genes), doe.InitialPopulation.Genome.Select(Build.Genes));
                Assert.Equal(population.Genome.Select(c => c.Label), doe.InitialPopulation.Genome.Select(c => c.Label));
                // The IDs read back are 1..5, as set before the export.
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, doe.InitialPopulation.Genome.Select(c => c.ID));

                // A file that can't be written is reported.
                Build.Finishes(() => Assert.Throws<GarneBex.Exception.SolnoLorException>(() =>
                    UserIntDOE.ExportPopulationAsDOE(population, projParam, Path.Combine(path, "doe"))));
            }
            finally
            {
                // Deletes the one file the two exports wrote, even when an assertion has failed.
                File.Delete(path + ".txt");
            }
        }
    }
}
