/*
 * What a scaling hands to the roulette-wheel and SUS selections: the chromosomes in the order they
 * were added, the scaled value of each at the same position, and the sum of those values.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;

namespace GarneBex.Selection.Scaling
{
    /// <summary>
    /// Corrispondenza tra cromosomi e fitness scalate.
    /// </summary>
    [Serializable]
    public class ScalingMapping<T>
    {
        /// <summary>
        /// Fitness scalate, nella posizione del cromosoma corrispondente
        /// </summary>
        protected internal List<double> fitness;

        /// <summary>
        /// Cromosomi, nell'ordine in cui sono stati aggiunti
        /// </summary>
        protected internal List<IChromosome<T>> chromosomes;

        /// <summary>
        /// Somma delle fitness scalate
        /// </summary>
        protected internal double totalFitness;

        /// <summary>
        /// Costruisce una corrispondenza vuota.
        /// </summary>
        /// <param name="size">numero di cromosomi previsti.</param>
        public ScalingMapping(int size)
        {
            this.fitness = new List<double>(size);
            this.chromosomes = new List<IChromosome<T>>(size);
        }

        public List<double> Fitness
        {
            get { return this.fitness; }
        }

        public List<IChromosome<T>> Chromosomes
        {
            get { return this.chromosomes; }
        }

        public double TotalFitness
        {
            get { return this.totalFitness; }
        }

        /// <summary>
        /// Aggiunge un cromosoma con la sua fitness scalata.
        /// </summary>
        /// <param name="chromosome">cromosoma.</param>
        /// <param name="scaledFitness">fitness scalata.</param>
        public void AddChromosome(IChromosome<T> chromosome, double scaledFitness)
        {
            this.chromosomes.Add(chromosome);
            this.fitness.Add(scaledFitness);
            this.totalFitness += scaledFitness;
        }
    }
}
