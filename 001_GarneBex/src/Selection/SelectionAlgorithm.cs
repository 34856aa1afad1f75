/*
 * Base of the selections: how many parents to pick, a random generator, the evolution objective,
 * and Select, which picks the parents from a population.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;

namespace GarneBex.Selection
{
    /// <summary>
    /// Classe base degli algoritmi di selezione.
    /// </summary>
    [Serializable]
    public abstract class SelectionAlgorithm<T>
    {
        /// <summary>
        /// Numero di individui da riprodurre
        /// </summary>
        protected internal int numberParents;

        /// <summary>
        /// Generatore di numeri pseudo casuali
        /// </summary>
        protected internal Random generator;

        /// <summary>
        /// Obiettivo da ottimizzare
        /// </summary>
        protected internal EvolutionObjective objective;

        /// <summary>
        /// Costruisce un algoritmo di selezione.
        /// </summary>
        /// <param name="numberParents">numero di individui da riprodurre.</param>
        /// <param name="generator">generatore di numeri pseudo casuali.</param>
        /// <param name="objective">obiettivo da ottimizzare.</param>
        public SelectionAlgorithm(int numberParents, Random generator, EvolutionObjective objective)
        {
            this.numberParents = numberParents;
            this.generator = generator;
            this.objective = objective;
        }

        /// <summary>
        /// Seleziona i genitori dalla popolazione.
        /// </summary>
        /// <param name="population">popolazione dalla quale effettuare la selezione.</param>
        public abstract List<IChromosome<T>> Select(IPopulation<T> population);
    }
}
