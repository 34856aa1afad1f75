/*
 * Base of the crossovers. Crossover draws once against the probability: it returns null when the
 * crossover is to take place, and the parents otherwise, in which case every subclass hands back
 * clones of the parents.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;

namespace GarneBex.Crossover
{
    /// <summary>
    /// Classe base degli algoritmi di crossover.
    /// </summary>
    [Serializable]
    public abstract class CrossoverAlgorithm<T>
    {
        /// <summary>
        /// Probabilità di crossover
        /// </summary>
        protected internal double probability;

        /// <summary>
        /// Generatore di numeri pseudo casuali
        /// </summary>
        protected internal Random generator;

        /// <summary>
        /// Costruisce un algoritmo di crossover.
        /// </summary>
        /// <param name="probability">probabilità di crossover.</param>
        /// <param name="generator">generatore di numeri pseudo casuali.</param>
        public CrossoverAlgorithm(double probability, Random generator)
        {
            this.probability = probability;
            this.generator = generator;
        }

        /// <summary>
        /// Estrae se il crossover avviene: null se avviene, i genitori se non avviene.
        /// </summary>
        /// <param name="parents">genitori.</param>
        public virtual List<IChromosome<T>> Crossover(List<IChromosome<T>> parents)
        {
            if (generator.NextDouble() < probability)
                return null;
            return parents;
        }
    }
}
