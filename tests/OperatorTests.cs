/*
 * Tests the crossover, mutation and replacement operators on integer chromosomes whose first gene
 * is a constant. Each test checks what an operator has to keep (length, constants, NumOfConstant
 * and the range of values) and what it has to change, often over fixed seeds or many draws. The
 * operators that need value ranges get the shared parameters list, and Parents hands out new
 * chromosomes on every call, so one operator's changes never reach the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneBex;
using GarneBex.Crossover;
using GarneBex.EvoCOM_improved;
using GarneBex.Interface;
using GarneBex.Mutation;
using GarneBex.Replacement;
using Utilities.SolnoLorCollections;
using Xunit;

namespace Tests
{
    public class OperatorTests
    {
        /// <summary>
        /// One constant (7) and three variables that take the values 0..9.
        /// </summary>
        private static readonly SolnoLorList<IParameter<int>> parameters = Build.Genotype(
            new Parameter<int>("C", 7), new Parameter<int>("x", 0, 1, 10), new Parameter<int>("y", 0, 1, 10), new Parameter<int>("z", 0, 1, 10));

        /// <summary>
        /// The parents are { 7, 1, 2, 3 } with fitness 1 and { 7, 8, 6, 4 } with fitness 2, each
        /// with one constant.
        /// </summary>
        private static List<IChromosome<int>> Parents()
        {
            return new List<IChromosome<int>> { Build.Chromosome(1, 1, 7, 1, 2, 3), Build.Chromosome(1, 2, 7, 8, 6, 4) };
        }

        /// <summary>
        /// Six crossovers sharing one probability and one generator; the last wraps a fixed
        /// arithmetic crossover.
        /// </summary>
        private static CrossoverAlgorithm<int>[] Crossovers(double probability, Random generator)
        {
            return new CrossoverAlgorithm<int>[]
            {
                new DiscreteCrossover<int>(probability, generator),
                new ImprovedDiscreteCrossover<int>(probability, generator, 3),
                new DirectionalCrossover(probability, generator, EvolutionObjective.Minimize, parameters),
                new FixedArithmethicIntCrossover(probability, generator),
                new ProbArithmethicIntCrossover(probability, generator, 0.25, parameters),
                new RandomOffspringCrossover<int>(new FixedArithmethicIntCrossover(probability, generator), parameters)
            };
        }

        [Fact]
        public void CrossoversThatDoNotTakePlaceReturnClonesOfTheParents()
        {
            // At probability 0 no pair crosses: each child has to be a new object, yet equal to
            // one of the parents gene for gene.
            foreach (CrossoverAlgorithm<int> crossover in Crossovers(0, new Random(1)))
            {
                List<IChromosome<int>> parents = Parents();
                List<IChromosome<int>> children = crossover.Crossover(parents);
                Assert.NotEmpty(children);
                foreach (IChromosome<int> child in children)
                {
                    // The same parents list is checked, so a child that is one of these objects
                    // fails.
                    Assert.DoesNotContain(child, parents);
                    Assert.Contains(parents, p => Build.Genes(p).SequenceEqual(Build.Genes(child)));
                }
            }
        }

        [Fact]
        public void DiscreteCrossoversTakeEachGeneFromAParent()
        {
            Random generator = new Random(1);
            List<IChromosome<int>> children = new DiscreteCrossover<int>(1, generator).Crossover(Parents());
            children.AddRange(new ImprovedDiscreteCrossover<int>(1, generator, 3).Crossover(Parents()));

            // Each of the two discrete crossovers yields two children.
            Assert.Equal(4, children.Count);
            Assert.All(children, c => Assert.Equal(1, c.NumOfConstant));
            foreach (IChromosome<int> child in children)
                for (int i = 0; i < 4; i++)
                    Assert.Contains(child[i], Parents().Select(p => p[i]));
            // At least one child mixes the parents rather than copying one.
            Assert.Contains(children, c => !Parents().Any(p => Build.Genes(p).SequenceEqual(Build.Genes(c))));
        }

        [Fact]
        public void ArithmeticCrossoversBlendTheParents()
        {
            List<IChromosome<int>> fixedChildren = new FixedArithmethicIntCrossover(1, new Random(1)).Crossover(Parents());
            // 0.33 * p0 + 0.67 * p1 and the mirror, rounded: genes 1 and 8 give 6 and 3.
            Assert.Equal(new List<int> { 7, 6, 5, 4 }, Build.Genes(fixedChildren[0]));
            // Gene 2 gives 0.33 * 2 + 0.67 * 6 = 4.68, rounded to 5, and 3.32, rounded to 3; gene
            // 3 gives 3.67 to 4 and 3.33 to 3; the constant 7 stays 7.
            Assert.Equal(new List<int> { 7, 3, 3, 3 }, Build.Genes(fixedChildren[1]));
            Assert.All(fixedChildren, c => Assert.Equal(1, c.NumOfConstant));

            // The parents sit at opposite ends of x and y and share z = 3.
            List<IChromosome<int>> children = new ProbArithmethicIntCrossover(1, new Random(1), 0.25, parameters)
                .Crossover(new List<IChromosome<int>> { Build.Chromosome(1, 1, 7, 0, 9, 3), Build.Chromosome(1, 2, 7, 9, 0, 3) });
            for (int i = 0; i < 4; i++)
            {
                Assert.InRange(children[0][i], parameters[i].LowerBound, parameters[i].UpperBound);
                // Each gene of the first child, and the sum of the two children, stays within the
                // bounds and twice the bounds.
                Assert.InRange(children[0][i] + children[1][i], 2 * parameters[i].LowerBound, 2 * parameters[i].UpperBound);
            }
            Assert.Equal(7, children[0][0]);
            Assert.Equal(3, children[1][3]);
            Assert.All(children, c => Assert.Equal(1, c.NumOfConstant));
            // x of the first child stays clear of both parents' 0 and 9, inside 2..7.
            Assert.InRange(children[0][1], 2, 7);
        }

        [Fact]
        public void DirectionalCrossoverRecombinesTheVariablesAmongTheirValues()
        {
            HashSet<string> children = new HashSet<string>();
            HashSet<int> lastGenes = new HashSet<int>();
            // One child for each of 20 seeds.
            for (int seed = 0; seed < 20; seed++)
            {
                IChromosome<int> child = new DirectionalCrossover(1, new Random(seed), EvolutionObjective.Minimize, parameters).Crossover(Parents())[0];
                Assert.Equal(7, child[0]);
                Assert.Equal(1, child.NumOfConstant);
                // Each gene lies between the parents' values (1..8, 2..6, 3..4), both ends included.
                Assert.InRange(child[1], 1, 8);
                Assert.InRange(child[2], 2, 6);
                Assert.InRange(child[3], 3, 4);
                children.Add(string.Join(",", child.Phenotype));
                lastGenes.Add(child[3]);
            }
            Assert.True(children.Count > 1);
            // Over the 20 seeds the z gene takes both 3 and 4, so both parent values can be
            // reached.
            Assert.Equal(2, lastGenes.Count);
        }

        [Fact]
        public void RandomOffspringCrossoverRedrawsTheChildOfTwinParents()
        {
            List<IChromosome<int>> twins = Parents();
            // A clone as the second parent makes both parents equal gene for gene.
            twins[1] = (IChromosome<int>)twins[0].Clone();

            List<IChromosome<int>> children = new RandomOffspringCrossover<int>(new FixedArithmethicIntCrossover(1, new Random(4)), parameters).Crossover(twins);

            Assert.Equal(7, children[0][0]);
            Assert.NotEqual(new List<int> { 7, 1, 2, 3 }, Build.Genes(children[0]));
            // Only the first child is redrawn; the second is the blend of two equal parents and so
            // equals them.
            Assert.Equal(new List<int> { 7, 1, 2, 3 }, Build.Genes(children[1]));
        }

        [Fact]
        public void MutationsKeepLengthConstantsAndValues()
        {
            Random generator = new Random(1);
            // Eight mutations at probability 1 sharing one generator.
            MutationAlgorithm<int>[] mutations =
            {
                new AleatoryMutation(1, generator, parameters),
                new DirectionalMutation(1, generator, parameters, EvolutionObjective.Minimize),
                new DisplacementMutation(1, generator, false),
                new DisplacementMutation(1, generator, true),
                new ExchangeMutation(1, generator),
                new InsertionMutation(1, generator),
                new PermutationInversionMutation(1, generator),
                new ScrambleMutation(1, generator)
            };
            foreach (MutationAlgorithm<int> mutation in mutations)
            {
                Population<int> population = new Population<int>();
                for (int i = 0; i < 10; i++)
                    population.Genome.Add(Build.Chromosome(1, i, 7, i % 10, (3 * i) % 10, (7 * i + 1) % 10));
                // Genes are copied before mutating so that each position can be compared
                // afterwards.
                List<List<int>> before = population.Genome.Select(Build.Genes).ToList();

                mutation.Mutate(population);

                string name = mutation.GetType().Name;
                Assert.All(population.Genome, c =>
                {
                    // The operator's name is the failure message, so a failing check names its
                    // mutation.
                    Assert.True(c.Phenotype.Count == 4 && c[0] == 7 && c.NumOfConstant == 1, name);
                    Assert.All(c.Phenotype.Skip(1), g => Assert.InRange(g, 0, 9));
                });
                // At least one chromosome has to differ from its copy.
                Assert.True(population.Genome.Where((c, i) => !Build.Genes(c).SequenceEqual(before[i])).Any(), name);
            }

            // The scrambled stretch takes in the last gene: with two variables they get swapped.
            Population<int> pairs = new Population<int>();
            for (int i = 0; i < 20; i++)
                pairs.Genome.Add(Build.Chromosome(2, i, 7, 120, 1, 2));
            new ScrambleMutation(1, generator).Mutate(pairs);
            Assert.Contains(pairs.Genome, c => Build.Genes(c).SequenceEqual(new[] { 7, 120, 2, 1 }));

            // Beside a best allele that is the last value, the directional mutation also takes that value.
            Population<int> nearBest = new Population<int>();
            for (int i = 0; i < 10; i++)
                nearBest.Genome.Add(Build.Chromosome(1, i, 7, 9 - i % 2, 9 - i % 2, 9 - i % 2));
            new DirectionalMutation(1, generator, parameters, EvolutionObjective.Minimize).Mutate(nearBest);
            Assert.Contains(nearBest.Genome, c => c.Phenotype.Skip(1).Contains(9));
        }

        [Fact]
        public void BinaryInversionMutationFlipsTheVariableGenes()
        {
            Population<bool> population = new Population<bool>();
            Chromosome<bool> chromosome = new Chromosome<bool>();
            chromosome.Phenotype.AddRange(new[] { true, true, false });
            chromosome.NumOfConstant = 1;
            population.Genome.Add(chromosome);

            // The constant first gene stays true and the two variable genes are flipped.
            new BinaryInversionMutation(1, new Random(1)).Mutate(population);

            Assert.Equal(new List<bool> { true, false, true }, population[0].Phenotype);
        }

        [Fact]
        public void ReplacementsKeepTheBest()
        {
            // Parent fitnesses 5, 1, 9 and child fitnesses 4, 8, 2, 7.
            Population<int> parents = Build.Population(5, 1, 9);
            Population<int> children = Build.Population(4, 8, 2, 7);

            IPopulation<int> elite = new CompetenceReplacement<int>(3, EvolutionObjective.Minimize).Replace(parents, children);
            IPopulation<int> young = new ChildrenReplacement<int>(2, EvolutionObjective.Maximize).Replace(parents, children);

            // The competence replacement keeps the best three of all seven under Minimize, 1, 2,
            // 4, in ascending order.
            Assert.Equal(new[] { 1.0, 2, 4 }, elite.Genome.Select(c => c.Fitness));
            // The parent population keeps its chromosomes and order.
            Assert.Equal(new[] { 5.0, 1, 9 }, parents.Genome.Select(c => c.Fitness));
            // The children replacement draws only on the children, here the two highest under
            // Maximize, 8 and 7.
            Assert.Equal(new[] { 8.0, 7 }, young.Genome.Select(c => c.Fitness));
            Assert.IsType<Population<int>>(young);
        }
    }
}
