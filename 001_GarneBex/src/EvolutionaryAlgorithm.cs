/*
 * Genetic-algorithm driver that wires a problem to pluggable selection, crossover, mutation and
 * replacement delegates plus a penalty method, and runs generations until a stopping rule is met.
 * SolveWithImprovement stops only after NumberGenerations consecutive generations in which the
 * leading chromosome did not move ahead. It may then pass its final population to the seeded
 * SolveWithoutImprovement overload for a restart. The two SolveWithoutImprovement overloads run a
 * fixed NumberGenerations. Each generation fills the offspring to exactly NumberOffsprings by
 * repeated selection and crossover, mutates and evaluates them through the problem, and lets
 * replacement form the next population; a perfect solution ends a run at once.
 */
using System;
using System.Collections.Generic;

using GarneBex.Interface;
using GarneBex.Crossover;
using GarneBex.DOE;
using GarneBex.DOE.Alleles;
using GarneBex.Mutation;
using GarneBex.Penalty;
using GarneBex.Replacement;
using GarneBex.Selection;

using Utilities.SolnoLorCollections;
using GarneBex.Exception;
using GarneBex.Serialize;
using GarneBex.GUI;

namespace GarneBex
{
    /// <summary>
    /// The property setters, not the fields, enforce the non-null and minimum-count rules, so code
    /// that writes the protected internal fields directly bypasses them.
    /// </summary>
    [Serializable]
    public class EvolutionaryAlgorithm<T>
    {
        /// <summary>
        /// Objective function
        /// </summary>
        protected internal EvolutionObjective objective;
        /// <summary>
        /// Metodo Design Of Experiment
        /// </summary>
        protected internal DOEMethod<T> designOfExperiment;
        /// <summary>
        /// Metodo di penalizzazione
        /// </summary>
        protected internal PenaltyMethod penalty;
        /// <summary>
        /// Metodo di costruzione del genotipo
        /// </summary>
        protected internal GenotypeBuilderMethod<T> genotype;
        /// <summary>
        /// Tipo di Crossover 
        /// </summary>
        protected internal CrossoverMethod<T> crossover;
        /// <summary>
        /// Tipo di mutazione
        /// </summary>
        protected internal MutationMethod<T> mutation;
        /// <summary>
        /// Tipo di rimpiazzo
        /// </summary>
        protected internal ReplacementMethod<T> replacement;
        /// <summary>
        /// Tipo di selezione
        /// </summary>
        protected internal SelectionMethod<T> selection;
        /// <summary>
        /// problema da risolvere
        /// </summary>
        protected internal IEvolutionaryProblem<T> problem;
        /// <summary>
        /// Numero di offsprings
        /// </summary>
        protected internal int numberOffsprings;
        /// <summary>
        /// Numero massimo di generazioni
        /// </summary>
        protected internal int numberGenerations;
        /// <summary>
        /// Numero di esperimenti (alberi di soluzione generati)
        /// </summary>
        protected internal int numberOfExperiments;
        /// <summary>
        /// Parametri del progetto
        /// </summary>
        protected internal ProjectParameter<T> projParam;
        /// <summary>
        /// Variabile di stato per il riavvio analisi
        /// </summary>
        protected internal bool restartAnalisys;

        /// <summary>
        /// Assigns through the validating properties, so a null operator or problem, or fewer than
        /// one experiment or generation, throws SolnoLorException from the constructor.
        /// NumberOffsprings and the objective are stored without checks.
        /// </summary>
        public EvolutionaryAlgorithm(ProjectParameter<T> ProjParam,
            DOEMethod<T> designOfexperiments,
            PenaltyMethod penalty,
            GenotypeBuilderMethod<T> genotype,
            CrossoverMethod<T> crossover,
            MutationMethod<T> mutation,
            ReplacementMethod<T> replacement,
            SelectionMethod<T> selection,
            IEvolutionaryProblem<T> problem,
            int numberOfExperiments,
            int numOffsprings,
            int numberGenerations,
            bool Restart,
            EvolutionObjective Objective)
        {
            // The order only decides which invalid argument is reported first: the design of
            // experiment is checked before the genotype, penalty and operators.
            this.DesignOfExperiment = designOfexperiments;
            this.Genotype = genotype;
            this.Penalty = penalty;
            this.Crossover = crossover;
            this.Mutation = mutation;
            this.Replacement = replacement;
            this.Selection = selection;
            this.Problem = problem;
            this.NumberOfExperiments = numberOfExperiments;
            this.NumberOffsprings = numOffsprings;
            this.NumberGenerations = numberGenerations;
            this.ProjectParam = ProjParam;
            this.RestartAnalisys = Restart;
            // The solve methods order chromosomes by problem.Objective, not by this field.
            this.objective = Objective;
        }

        /// <summary>
        /// Getter/Setter della variabile di stato per il riavvio analisi
        /// </summary>
        public bool RestartAnalisys
        {
            get
            {
                return this.restartAnalisys;
            }

            set
            {
                this.restartAnalisys = value;
            }
        }

        public ProjectParameter<T> ProjectParam
        {
            get
            {
                return this.projParam;
            }
            set
            {
                this.projParam = value;
            }
        }

        public DOEMethod<T> DesignOfExperiment
        {
            get
            {
                return this.designOfExperiment;
            }
            set
            {
                // Same pattern in every checked setter: the static validator fills Message on
                // failure and the setter throws it inside SolnoLorException, leaving the old value
                // in place.
                String Message = String.Empty;
                if (!ValidateDOE(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "designOfExperiment", this.GetType().ToString(), Message);

                this.designOfExperiment = value;
            }
        }

        public GenotypeBuilderMethod<T> Genotype
        {
            get
            {
                return this.genotype;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateGenotypeBuilderMethod(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "genotype", this.GetType().ToString(), Message);

                this.genotype = value;
            }
        }

        public PenaltyMethod Penalty
        {
            get
            {
                return this.penalty;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidatePenaltyMethod(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "penalty", this.GetType().ToString(), Message);

                this.penalty = value;
            }
        }

        public CrossoverMethod<T> Crossover
        {
            get
            {
                return this.crossover;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateCrossover(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "crossover", this.GetType().ToString(), Message);

                this.crossover = value;
            }
        }

        public MutationMethod<T> Mutation
        {
            get
            {
                return this.mutation;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateMutation(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "mutation", this.GetType().ToString(), Message);

                this.mutation = value;
            }
        }

        public ReplacementMethod<T> Replacement
        {
            get
            {
                return this.replacement;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateReplacement(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "replacement", this.GetType().ToString(), Message);

                this.replacement = value;
            }
        }

        public SelectionMethod<T> Selection
        {
            get
            {
                return this.selection;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateSelection(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "selection", this.GetType().ToString(), Message);

                this.selection = value;
            }
        }

        public IEvolutionaryProblem<T> Problem
        {
            get
            {
                return this.problem;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateProblem(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "problem", this.GetType().ToString(), Message);

                this.problem = value;
            }
        }

        public int NumberOfExperiments
        {
            get
            {
                return this.numberOfExperiments;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateExperiments(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "numberOfExperiments", this.GetType().ToString(), Message);

                this.numberOfExperiments = value;
            }
        }

        /// <summary>
        /// Unchecked, unlike the other counts; it is the size the solve loops trim the offspring
        /// to.
        /// </summary>
        public int NumberOffsprings
        {
            get
            {
                return this.numberOffsprings;
            }
            set
            {
                this.numberOffsprings = value;
            }
        }

        public int NumberGenerations
        {
            get
            {
                return this.numberGenerations;
            }
            set
            {
                String Message = String.Empty;
                if (!ValidateGenerations(value, ref Message))
                    throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "numberGenerations", this.GetType().ToString(), Message);

                this.numberGenerations = value;
            }
        }

        /// <summary>
        /// The static validators can check an input before construction; they return false and set
        /// message instead of throwing.
        /// </summary>
        public static bool ValidateDOE(DOEMethod<T> designOfExperiment, ref string message)
        {
            if (designOfExperiment == null)
            {
                message = "The design of experiment canàt be null";
                return false;
            }
            return true;
        }

        public static bool ValidateGenotypeBuilderMethod(GenotypeBuilderMethod<T> genotype, ref string message)
        {
            if (genotype == null)
            {
                message = "The genotype canàt be null";
                return false;
            }
            return true;
        }

        public static bool ValidatePenaltyMethod(PenaltyMethod penalty, ref string message)
        {
            if (penalty == null)
            {
                message = "The penalty function canàt be null";
                return false;
            }
            return true;
        }

        public static bool ValidateCrossover(CrossoverMethod<T> crossover, ref string message)
        {
            if (crossover == null)
            {
                message = "The crossover operator canàt be null";
                return false;
            }
            return true;
        }

        public static bool ValidateMutation(MutationMethod<T> mutation, ref string message)
        {
            if (mutation == null)
            {
                message = "The mutation operator canàt be null";
                return false;
            }
            return true;
        }

        public static bool ValidateReplacement(ReplacementMethod<T> replacement, ref string message)
        {
            if (replacement == null)
            {
                message = "The replacement operator canàt be null";
                return false;
            }
            return true;
        }

        public static bool ValidateSelection(SelectionMethod<T> selection, ref string message)
        {
            if (selection == null)
            {
                message = "The selection operator canàt be null";
                return false;
            }
            return true;
        }

        public static bool ValidateProblem(IEvolutionaryProblem<T> problem, ref string message)
        {
            if (problem == null)
            {
                message = "The problem to solve canàt be null";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both count validators accept 1 and above; 0 or negative counts fail.
        /// </summary>
        public static bool ValidateExperiments(int numberOfExperiments, ref string message)
        {
            if (numberOfExperiments < 1)
            {
                message = "At least one experiment must be generated";
                return false;
            }
            return true;
        }

        public static bool ValidateGenerations(int numberGenerations, ref string message)
        {
            if (numberGenerations < 1)
            {
                message = "The number of generations must be at least 1";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Crea il primo gruppo di soluzioni possibili, le valuta col fitness e le ordina
        /// Esegue un loop in cui: seleziona in coppia un certo numero di possibili soluzioni, le incrocia e mutu le soluzioni così create,
        /// le valuta col fitness e sostituisce le peggiori soluzioni di quella attuale e le ordina
        /// Uscendo dal loop restituisce la migliore soluzione
        /// </summary>
        /// <param name="parameters">The evolutionary parameters.</param>
        /// <returns>The approximated solution for the given problem.</returns>
        public IChromosome<T> SolveWithImprovement(SolnoLorList<IParameter<T>> parameters)
        {
            // Here generation counts consecutive generations without improvement, not generations
            // run: it resets to 0 whenever replacement brings a better leading chromosome.
            int generation;
            IPopulation<T> population, offsprings, survivals;
            List<IChromosome<T>> parents = new List<IChromosome<T>>();
            // The comparer follows problem.Objective and is reused for every sort and for the
            // improvement test, so all of them agree on which chromosome comes first.
            ChromosomeComparer<T> comparer = new ChromosomeComparer<T>(problem.Objective);

            generation = 0;
            // Built outside the try block, so errors while generating the first population
            // propagate unwrapped instead of becoming ApplicationException.
            population = this.problem.GenerateInitialPopulation(projParam, parameters);
            try
            {
                this.problem.CalculateFitness(ProjectParam, population, this.Penalty);

                // A perfect chromosome in the first population is returned before any generation
                // runs, skipping the restart step.
                if (population.HasPerfectSolution)
                    return population[population.PerfectSolutionIndex];

                do
                {
                    // A new empty population of the same concrete type each generation; Activator
                    // needs that type to have a public parameterless constructor.
                    offsprings = (IPopulation<T>)Activator.CreateInstance(population.GetType());

                    //Selection
                    do
                    {
                        // The do-while runs selection and crossover at least once and repeats
                        // until enough children exist; e.g. with NumberOffsprings 5 and two
                        // children per crossover the count goes 2, 4, 6.
                        parents = this.selection(population);

                        //Crossover
                        offsprings.Genome.AddRange(this.crossover(parents));
                    } while (offsprings.Genome.Count < numberOffsprings);

                    // Trims from the end down to exactly NumberOffsprings; in the example the
                    // sixth child is dropped.
                    if (offsprings.Genome.Count > numberOffsprings)
                        while (offsprings.Genome.Count > numberOffsprings)
                            offsprings.Genome.RemoveAt(offsprings.Genome.Count - 1);

                    // Offspring are evaluated once before mutation and again after it, so the
                    // perfect-solution check and replacement see fitness computed on the mutated
                    // genes.
                    this.problem.CalculateFitness(ProjectParam, offsprings, this.Penalty);

                    //Mutation process - make changes to genes
                    this.mutation(offsprings);

                    this.problem.CalculateFitness(ProjectParam, offsprings, this.Penalty);

                    // The perfect-solution check comes only after mutation and re-evaluation; a
                    // hit returns at once, without replacement or restart.
                    if (offsprings.HasPerfectSolution)
                        return offsprings[offsprings.PerfectSolutionIndex];


                    //Replacement
                    survivals = this.replacement(population, offsprings);

                    // The replacement result is evaluated again before sorting, so the comparison
                    // below works on fitness computed for the survivors as they now stand.
                    this.problem.CalculateFitness(ProjectParam, survivals, this.Penalty);

                    // Both populations are sorted with the same comparer, so index 0 of each holds
                    // its leading chromosome.
                    population.Genome.Sort(comparer);
                    survivals.Genome.Sort(comparer);

                    // Compare returning exactly 1 means the old leader sorts after the new one;
                    // that counts as improvement and resets the counter, while a tie or any other
                    // result adds one. With NumberGenerations 3 the loop ends after three
                    // generations in a row without such a result.
                    if (comparer.Compare(population[0], survivals[0]) == 1)
                        generation = 0;
                    else
                        generation++;
                    // The sorted survivors become the next population, so after the loop
                    // population[0] is the leading chromosome.
                    population = survivals;
                } while (generation < numberGenerations);
            }
            catch (SolnoLorException Ex)
            {
                // Only SolnoLorException is wrapped, as ApplicationException carrying its ToString
                // text; other exceptions pass through.
                throw new ApplicationException(Ex.ToString());
            }
            // The flag is cleared before the restart, so a later SolveWithImprovement call on this
            // instance does not restart again. The restart seeds SolveWithoutImprovement with the
            // final population, and its result replaces index 0.
            if (this.restartAnalisys)
            {
                this.RestartAnalisys = false;
                population[0] = this.SolveWithoutImprovement(population, parameters);
            }
            return population[0];
        }

        /// <summary>
        /// Crea il primo gruppo di soluzioni possibili, le valuta col fitness e le ordina
        /// Esegue un loop in cui: seleziona in coppia un certo numero di possibili soluzioni, le incrocia e mutu le soluzioni così create,
        /// le valuta col fitness e sostituisce le peggiori soluzioni di quella attuale e le ordina
        /// Uscendo dal loop restituisce la migliore soluzione
        /// </summary>
        /// <param name="Parameters">The evolutionary parameters.</param>
        /// <returns>The approximated solution for the given problem.</returns>
        public IChromosome<T> SolveWithoutImprovement(SolnoLorList<IParameter<T>> Parameters)
        {
            // Here generation simply counts generations run: there is no improvement test, so the
            // loop performs NumberGenerations generations unless a perfect solution or an
            // exception ends it early.
            int generation;

            IPopulation<T> population, offsprings, survivals;
            List<IChromosome<T>> parents = new List<IChromosome<T>>();

            // As in SolveWithImprovement, the initial population is generated outside the try
            // block.
            population = this.problem.GenerateInitialPopulation(projParam, Parameters);
            try
            {
                problem.CalculateFitness(projParam, population, this.Penalty);
                if (population.HasPerfectSolution)
                    return population[population.PerfectSolutionIndex];

                for (generation = 0; generation < numberGenerations; generation++)
                {
                    offsprings = (IPopulation<T>)Activator.CreateInstance(population.GetType());

                    //Selection
                    do
                    {
                        parents = this.selection(population);

                        //Crossover
                        offsprings.Genome.AddRange(this.crossover(parents));
                    } while (offsprings.Genome.Count < numberOffsprings);

                    if (offsprings.Genome.Count > numberOffsprings)
                        while (offsprings.Genome.Count > numberOffsprings)
                            offsprings.Genome.RemoveAt(offsprings.Genome.Count - 1);

                    // Unlike SolveWithImprovement, fitness is calculated only once per generation,
                    // after mutation. The replacement result is neither re-evaluated nor sorted
                    // inside the loop, and the next selection works on it as returned.
                    this.mutation.Invoke(offsprings);

                    this.problem.CalculateFitness(projParam, offsprings, this.Penalty);

                    if (offsprings.HasPerfectSolution)
                        return offsprings[offsprings.PerfectSolutionIndex];

                    survivals = this.replacement(population, offsprings);
                    population = survivals;
                }
                // Sorting happens once, after the last generation, so population[0] is the leading
                // chromosome by problem.Objective.
                population.Genome.Sort(new ChromosomeComparer<T>(problem.Objective));
            }
            catch (SolnoLorOutOfBoundaryException Ex)
            {
                // Out-of-boundary errors are rethrown as SolnoLorException with the OutOfBoudary
                // id, keeping message and description; other SolnoLorException errors become
                // ApplicationException.
                throw new SolnoLorException(GarneBex.Enum.ErrIDException.OutOfBoudary, "EvolutionaryAlgorithm", "SolveWithoutImprovement", Ex.Message, Ex.Descritpion);
            }
            catch (SolnoLorException Ex)
            {
                throw new ApplicationException(Ex.ToString());
            }
            // Without a perfect solution the result is population[0] after the final sort; a
            // perfect offspring is returned from its own unsorted population.
            return population[0];

        }
        /// <summary>
        /// Crea il primo gruppo di soluzioni possibili, le valuta col fitness e le ordina
        /// Esegue un loop in cui: seleziona in coppia un certo numero di possibili soluzioni, le incrocia e mutu le soluzioni così create,
        /// le valuta col fitness e sostituisce le peggiori soluzioni di quella attuale e le ordina
        /// Uscendo dal loop restituisce la migliore soluzione
        /// </summary>
        /// <param name="Parameters">The evolutionary parameters.</param>
        /// <returns>The approximated solution for the given problem.</returns>
        public IChromosome<T> SolveWithoutImprovement(IPopulation<T> firstPop, SolnoLorList<IParameter<T>> Parameters)
        {
            // Runs the same fixed-generation loop as the other overload, but starts from
            // GenerateRestartPopulation seeded with firstPop; SolveWithImprovement calls it this
            // way with its final population.
            int generation;

            IPopulation<T> population, offsprings, survivals;
            List<IChromosome<T>> parents = new List<IChromosome<T>>();

            population = this.problem.GenerateRestartPopulation(projParam, Parameters, firstPop);
            // Replaced at the top of each generation before any use.
            offsprings = (IPopulation<T>)Activator.CreateInstance(population.GetType());

            try
            {
                problem.CalculateFitness(projParam, population, this.Penalty);
                if (population.HasPerfectSolution)
                    return population[population.PerfectSolutionIndex];

                for (generation = 0; generation < numberGenerations; generation++)
                {
                    offsprings = (IPopulation<T>)Activator.CreateInstance(population.GetType());

                    //Selection
                    do
                    {
                        parents = this.selection(population);

                        //Crossover
                        offsprings.Genome.AddRange(this.crossover(parents));
                    } while (offsprings.Genome.Count < numberOffsprings);

                    if (offsprings.Genome.Count > numberOffsprings)
                        while (offsprings.Genome.Count > numberOffsprings)
                            offsprings.Genome.RemoveAt(offsprings.Genome.Count - 1);

                    this.mutation.Invoke(offsprings);

                    this.problem.CalculateFitness(projParam, offsprings, this.Penalty);

                    if (offsprings.HasPerfectSolution)
                        return offsprings[offsprings.PerfectSolutionIndex];

                    survivals = this.replacement(population, offsprings);
                    population = survivals;
                }
                population.Genome.Sort(new ChromosomeComparer<T>(problem.Objective));
            }
            catch (SolnoLorException Ex)
            {
                // There is no separate out-of-boundary case here; any SolnoLorException becomes
                // ApplicationException.
                throw new ApplicationException(Ex.ToString());
            }
            return population[0];
        }
    }
}
