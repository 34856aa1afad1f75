using System;
using System.Collections.Generic;
using System.Linq;

using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

namespace GarneBex.Selection
{
    #region TournamentSelection
    [Serializable]
    public sealed class TournamentSelection<T> :
        SelectionAlgorithm<T>
    {
        #region Field
        internal int size; //size of the group
        #endregion
        #region Constructors
        /// <summary>
        /// Inizialize a new istance of a TournamentSelection class
        /// </summary>
        /// <param name="numberParents">Number of parent selected for the crossover</param>
        /// <param name="generator">Random number generator (used for random tournament generation)</param>
        /// <param name="objective">Define if minimize o maximize the function</param>
        /// <param name="size">Number of chromosomes inside the tournament</param>
        /// <exception cref="GarneBex.SolnoLorException">Throw an exception if
        /// number of parents and the size of the tournamente are not valid.</exception>
        public TournamentSelection(int numberParents, Random generator, EvolutionObjective objective, int size)
            : base(numberParents, generator, objective)
        {
            string message = string.Empty;
            //Data validation
            if (!ValidateSize(size, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "Dimensione", this.GetType().ToString(), message);
            this.size = size;
        }//fine torneggio costru

        #endregion

        #region Methods
        /// <summary>
        /// Tournament selection operator
        /// </summary>
        /// <param name="population">Chromosomes population</param>
        /// <returns>List of chromosomes selected</returns>
        public override List<IChromosome<T>> Select(IPopulation<T> population)
        {
            List<IChromosome<T>> parents = new List<IChromosome<T>>();
            // create a list of winning chromosomes, sizeList rappresents the number of winning chromosomes.
            for (int i = 0; i < numberParents; i++)
                parents.Add(Tournament(population));

            return parents;
        }
        private IChromosome<T> Tournament(IPopulation<T> population)
        {
            int rand;
            int index = 0;

            //Definition of the variables that will contain the analyzed candidates
            double candidate;

            //Initializing variables
            if (objective == EvolutionObjective.Maximize)
                candidate = double.MinValue;
            else
                candidate = double.MaxValue;

            //Construction of the ffitness based tournament
            for (int i = 0; i < size; i++)
            {
                rand = generator.Next(0, population.Genome.Count);

                if (objective == EvolutionObjective.Maximize)
                {
                    if (population[rand].Fitness > candidate)
                    {
                        candidate = population[rand].Fitness;
                        index = rand;
                    }
                }
                else
                {
                    if (population[rand].Fitness < candidate)
                    {
                        candidate = population[rand].Fitness;
                        index = rand;
                    }
                }
            }
            return (IChromosome<T>)population[index].Clone();
        }

        /// <summary>
        /// Checks if the given size is correct.
        /// </summary>
        /// <param name="size">Number of chromosomes inside the tournament</param>
        /// <param name="message">Contain the exception message if the data are not
        /// valid.</param>
        /// <returns>True if the size is correct.</returns>
        public bool ValidateSize(int size, ref string message)
        {
            if (size < 2)
            {
                message = "La dimensione del torneo deve essere maggiore di uno.";
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion
}
