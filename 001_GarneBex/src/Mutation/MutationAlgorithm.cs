/*
 * Base of the mutations: a probability, a random generator and Mutate, which changes the
 * chromosomes of a population in place.
 */
using System;
using GarneBex.Interface;

namespace GarneBex.Mutation
{
    /// <summary>
    /// Classe base degli algoritmi di mutazione.
    /// </summary>
    [Serializable]
    public abstract class MutationAlgorithm<T>
    {
        /// <summary>
        /// Probabilità di mutazione
        /// </summary>
        protected internal double probability;

        /// <summary>
        /// Generatore di numeri pseudo casuali
        /// </summary>
        protected internal Random generator;

        /// <summary>
        /// Costruisce un algoritmo di mutazione.
        /// </summary>
        /// <param name="probability">probabilità di mutazione.</param>
        /// <param name="generator">generatore di numeri pseudo casuali.</param>
        public MutationAlgorithm(double probability, Random generator)
        {
            this.probability = probability;
            this.generator = generator;
        }

        /// <summary>
        /// Muta i cromosomi della popolazione.
        /// </summary>
        /// <param name="population">popolazione da mutare.</param>
        public abstract void Mutate(IPopulation<T> population);
    }
}
