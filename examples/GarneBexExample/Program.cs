/*
 * The caller's part of a GarneBex optimisation: a rectangular beam section b x h for a span L
 * (constant), with the smallest area b*h whose bending stress ratio stays within 1. The parameter
 * list is built and sorted into a genotype first, then the problem and the operators are made
 * from it and handed to EvolutionaryAlgorithm. Usage: GarneBexExample <output path without
 * extension>; it writes <path>.txt (the history that HistoryPlot draws) and <path>.xml (the
 * catalog of every evaluated design).
 */
using System;
using System.Collections.Generic;
using GarneBex;
using GarneBex.Crossover;
using GarneBex.DOE;
using GarneBex.DOE.Alleles;
using GarneBex.EvoCOM_improved;
using GarneBex.GUI;
using GarneBex.Interface;
using GarneBex.Mutation;
using GarneBex.Penalty;
using GarneBex.Replacement;
using GarneBex.Selection;
using GarneBex.Serialize;
using Utilities.SolnoLorCollections;

namespace GarneBexExample
{
    /// <summary>
    /// Problema da ottimizzare: ogni cromosoma è valutato con le espressioni dell'obiettivo e del
    /// vincolo, scritto nel file di storia e aggiunto al catalogo.
    /// </summary>
    public class BeamProblem : IEvolutionaryProblem<int>
    {
        protected internal EvolutionObjective objective;
        protected internal ChromCatalog<int> catalog = new ChromCatalog<int>();
        protected internal SolnoLorList<IParameter<int>> parameters;
        protected internal DOEAlgorithm<int> doe;
        protected internal EvalObj area;
        protected internal EvalConstr stress;
        protected internal int counter;

        public BeamProblem(SolnoLorList<IParameter<int>> parameters, DOEAlgorithm<int> doe, EvalObj area, EvalConstr stress)
        {
            this.parameters = parameters;
            this.doe = doe;
            this.area = area;
            this.stress = stress;
            this.objective = area.TypeOfObj;
        }

        public EvolutionObjective Objective
        {
            get { return objective; }
            set { objective = value; }
        }

        public ChromCatalog<int> Catalog
        {
            get { return catalog; }
            set { catalog = value; }
        }

        public IPopulation<int> GenerateInitialPopulation(ProjectParameter<int> ProjParam, SolnoLorList<IParameter<int>> parameters)
        {
            return doe.Generate(parameters);
        }

        /// <summary>
        /// The best designs of the catalog, topped up by the DOE where the catalog has too few.
        /// </summary>
        public IPopulation<int> GenerateRestartPopulation(ProjectParameter<int> ProjParam, SolnoLorList<IParameter<int>> parameters, IPopulation<int> ReferencePop)
        {
            UserIntDOE restart = new UserIntDOE(doe);
            restart.AcquireBestPopulation(catalog, ReferencePop.Genome.Count);
            return restart.Generate(parameters);
        }

        /// <summary>
        /// Designs met before take their results from the catalog; new ones are evaluated, named
        /// with a running number, written to the history and added to the catalog.
        /// </summary>
        public void CalculateFitness(ProjectParameter<int> ProjParam, IPopulation<int> population, PenaltyMethod penalty)
        {
            for (int i = 0; i < population.Genome.Count; i++)
            {
                IChromosome<int> chromosome = population[i];
                if (chromosome.IsAlreadyProcessed(chromosome, catalog))
                    continue;

                CalculateFitness(chromosome);
                chromosome.Fitness = penalty(i, population);
                chromosome.SetChromosomeName(++counter);
                Serializer<int>.WriteFile(ProjParam, chromosome);
                catalog.Add(new Chromosome<int>(chromosome));
            }
        }

        /// <summary>
        /// Objective and constraint from the genes, each gene named by its parameter's label.
        /// </summary>
        public void CalculateFitness(IChromosome<int> chromosome)
        {
            Dictionary<string, double> vars = new Dictionary<string, double>();
            for (int k = 0; k < parameters.Count; k++)
                vars[parameters[k].Label] = chromosome[k];

            EvalObj obj = new EvalObj(area);
            obj.SetValue(vars);
            EvalConstr constr = new EvalConstr(stress);
            constr.SetValue(vars);

            // Plain results, so that the catalog can be written as XML.
            chromosome.Objectives = new List<Objective> { new Objective(obj.Label, obj.Value) };
            chromosome.Constraints = new List<Constraint> { new Constraint(constr) };
        }
    }

    public class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: GarneBexExample <output path without extension>");
                return 1;
            }

            ProjectParameter<int> projParam = new ProjectParameter<int>();
            projParam.OutputFilePath = args[0];
            projParam.RandomSeed = 1;
            Random generator = new Random(projParam.RandomSeed);

            // Span L in m (constant), width b and height h in cm: b = 10..40, h = 20..80.
            SolnoLorList<IParameter<int>> parameters = new SolnoLorList<IParameter<int>>();
            parameters.Add(new Parameter<int>("b", 10, 1, 31));
            parameters.Add(new Parameter<int>("L", 4));
            parameters.Add(new Parameter<int>("h", 20, 1, 61));
            ConstrainedIntGenotypeBuilder builder = new ConstrainedIntGenotypeBuilder("beam");
            builder.SetGenotype(parameters, projParam);

            EvalObj area = new EvalObj("area", "b * h", EvolutionObjective.Minimize);
            EvalConstr stress = new EvalConstr("stress", "3500 * L^2 / (b * h^2)", 10, 0.01, 1);
            SobolIntDOE doe = new SobolIntDOE(20, generator, EvolutionObjective.Minimize);
            BeamProblem problem = new BeamProblem(parameters, doe, area, stress);

            EvolutionaryAlgorithm<int> algorithm = new EvolutionaryAlgorithm<int>(projParam,
                doe.Generate,
                new StaticalPenalty2(new List<EvalObj> { area }).Eval,
                builder.SetGenotype,
                new ProbArithmethicIntCrossover(0.9, generator, 0.25, parameters).Crossover,
                new AleatoryMutation(0.3, generator, parameters).Mutate,
                new CompetenceReplacement<int>(20, EvolutionObjective.Minimize).Replace,
                new TournamentSelection<int>(2, generator, EvolutionObjective.Minimize, 3).Select,
                problem, 20, 20, 20, true, EvolutionObjective.Minimize);

            IChromosome<int> best = algorithm.SolveWithImprovement(parameters);
            Serializer<int>.WriteFile(projParam, problem.Catalog);

            Console.WriteLine("Best design:");
            for (int k = 0; k < parameters.Count; k++)
                Console.WriteLine("  {0} = {1}", parameters[k].Label, best[k]);
            Console.WriteLine("  {0} = {1}", best.Objectives[0].Label, best.Objectives[0].Value);
            Console.WriteLine("  {0} = {1:0.000}", best.Constraints[0].Label, best.Constraints[0].Value);
            Console.WriteLine("  fitness = {0}", best.Fitness);
            Console.WriteLine("History: {0}.txt", projParam.OutputFilePath);
            Console.WriteLine("Catalog: {0}.xml", projParam.OutputFilePath);
            return 0;
        }
    }
}
