/*
 * These tests run a seeded integer evolutionary algorithm on a small paraboloid problem and check
 * that it ends at the minimum, with and without restarts, and that rejected arguments raise
 * SolnoLorException. The algorithm calls back into Paraboloid for its initial and restart
 * populations and for fitness. CalculateFitness evaluates each chromosome, applies the penalty and
 * adds a chromosome built from it to Catalog. A restart seeds its DOE from that catalog, so
 * fitness must have been calculated before any restart. Algorithm must run before a solve because
 * it fills the problem's Parameters and Doe.
 */
using System;
using System.Collections.Generic;
using GarneBex;
using GarneBex.Crossover;
using GarneBex.DOE;
using GarneBex.DOE.Alleles;
using GarneBex.EvoCOM_improved;
using GarneBex.Exception;
using GarneBex.GUI;
using GarneBex.Interface;
using GarneBex.Mutation;
using GarneBex.Penalty;
using GarneBex.Replacement;
using GarneBex.Selection;
using GarneBex.Serialize;
using Utilities.SolnoLorCollections;
using Xunit;

namespace Tests
{
    public class OptimisationTests
    {
        /// <summary>
        /// The caller's problem: minimise (x - 3)^2 + (y - 1)^2 + C over x, y in 0..4, C = 2.
        /// </summary>
        private class Paraboloid : IEvolutionaryProblem<int>
        {
            /// <summary>
            /// Set by Algorithm; CalculateFitness stores gene k under Parameters[k].Label, so this
            /// list's order must match the order of the chromosome's genes.
            /// </summary>
            public SolnoLorList<IParameter<int>> Parameters;
            public DOEAlgorithm<int> Doe;
            public EvalObj Function = new EvalObj("f", "(x - 3)^2 + (y - 1)^2 + C", EvolutionObjective.Minimize);
            /// <summary>
            /// Counts calls to GenerateRestartPopulation so the tests can check how many restarts a
            /// run made.
            /// </summary>
            public int Restarts;

            public EvolutionObjective Objective { get; set; }
            public ChromCatalog<int> Catalog { get; set; } = new ChromCatalog<int>();

            public IPopulation<int> GenerateInitialPopulation(ProjectParameter<int> ProjParam, SolnoLorList<IParameter<int>> parameters)
            {
                return Doe.Generate(parameters);
            }

            public IPopulation<int> GenerateRestartPopulation(ProjectParameter<int> ProjParam, SolnoLorList<IParameter<int>> parameters, IPopulation<int> ReferencePop)
            {
                Restarts++;
                UserIntDOE restart = new UserIntDOE(Doe);
                // The restart population is drawn from the best designs in Catalog, sized to match
                // the reference population.
                restart.AcquireBestPopulation(Catalog, ReferencePop.Genome.Count);
                return restart.Generate(parameters);
            }

            public void CalculateFitness(ProjectParameter<int> ProjParam, IPopulation<int> population, PenaltyMethod penalty)
            {
                for (int i = 0; i < population.Genome.Count; i++)
                {
                    // Objectives are set before the penalty is called, because the penalty gets
                    // the whole population and reads entry i.
                    CalculateFitness(population[i]);
                    population[i].Fitness = penalty(i, population);
                    Catalog.Add(new Chromosome<int>(population[i]));
                }
            }

            public void CalculateFitness(IChromosome<int> chromosome)
            {
                Dictionary<string, double> vars = new Dictionary<string, double>();
                for (int k = 0; k < Parameters.Count; k++)
                    vars[Parameters[k].Label] = chromosome[k];
                // Values go into a new EvalObj built from Function, so the shared Function never
                // receives any chromosome's values.
                EvalObj value = new EvalObj(Function);
                value.SetValue(vars);
                // For the asserted best genes 2, 3, 1, read in the C, x, y order of the history
                // header in OutputTests, the expression gives (3 - 3)^2 + (1 - 1)^2 + 2 = 2, which
                // is the asserted fitness.
                chromosome.Objectives = new List<Objective> { value };
            }
        }

        private static EvolutionaryAlgorithm<int> Algorithm(Paraboloid problem, bool restart)
        {
            // One generator seeded with 3 feeds the DOE, crossover, mutation and selection, so the
            // order in which they draw fixes the asserted outcome.
            Random generator = new Random(3);
            problem.Parameters = Build.Genotype(new Parameter<int>("x", 0, 1, 5), new Parameter<int>("C", 2), new Parameter<int>("y", 0, 1, 5));
            problem.Doe = new RandomIntDOE(6, generator, EvolutionObjective.Minimize);
            // The DOE's Generate is passed here as the initial-population delegate; the restart
            // flag decides whether GenerateRestartPopulation is ever reached.
            return new EvolutionaryAlgorithm<int>(new ProjectParameter<int>(), problem.Doe.Generate,
                new StaticalPenalty().Eval,
                new ConstrainedIntGenotypeBuilder("test").SetGenotype,
                new DiscreteCrossover<int>(0.9, generator).Crossover,
                new AleatoryMutation(0.3, generator, problem.Parameters).Mutate,
                new CompetenceReplacement<int>(6, EvolutionObjective.Minimize).Replace,
                new TournamentSelection<int>(2, generator, EvolutionObjective.Minimize, 2).Select,
                problem, 6, 6, 10, restart, EvolutionObjective.Minimize);
        }

        [Fact]
        public void SolveWithImprovementAndRestartReachesTheBestDesign()
        {
            Paraboloid problem = new Paraboloid();
            EvolutionaryAlgorithm<int> algorithm = Algorithm(problem, true);

            IChromosome<int> best = algorithm.SolveWithImprovement(problem.Parameters);

            Assert.Equal(new List<int> { 2, 3, 1 }, Build.Genes(best));
            Assert.Equal(2, best.Fitness);
            // With restarts on, exactly one restart happens, and RestartAnalisys is false once the
            // run ends.
            Assert.Equal(1, problem.Restarts);
            Assert.False(algorithm.RestartAnalisys);
        }

        [Fact]
        public void SolveWithoutImprovementReachesTheBestDesign()
        {
            Paraboloid problem = new Paraboloid();
            EvolutionaryAlgorithm<int> algorithm = Algorithm(problem, false);

            IChromosome<int> best = algorithm.SolveWithoutImprovement(problem.Parameters);

            Assert.Equal(new List<int> { 2, 3, 1 }, Build.Genes(best));
            // With restarts off, GenerateRestartPopulation is never called.
            Assert.Equal(0, problem.Restarts);
        }

        [Fact]
        public void CheckedInputsRaiseSolnoLorException()
        {
            Random generator = new Random(1);
            RandomIntDOE doe = new RandomIntDOE(2, generator, EvolutionObjective.Minimize);

            // A null crossover delegate makes the constructor throw.
            Assert.Throws<SolnoLorException>(() => new EvolutionaryAlgorithm<int>(new ProjectParameter<int>(), doe.Generate,
                new StaticalPenalty().Eval, new ConstrainedIntGenotypeBuilder("test").SetGenotype, null,
                new ExchangeMutation(0.1, generator).Mutate, new ChildrenReplacement<int>(2, EvolutionObjective.Minimize).Replace,
                new TournamentSelection<int>(2, generator, EvolutionObjective.Minimize, 2).Select,
                new Paraboloid(), 2, 2, 1, false, EvolutionObjective.Minimize));
            // These constructors reject these arguments: 1 for SobolIntDOE, and 1 as the last
            // argument of TournamentSelection, where 2 and 50 are accepted elsewhere.
            Assert.Throws<SolnoLorException>(() => new SobolIntDOE(1, generator, EvolutionObjective.Minimize));
            Assert.Throws<SolnoLorException>(() => new TournamentSelection<int>(2, generator, EvolutionObjective.Minimize, 1));
        }
    }
}
