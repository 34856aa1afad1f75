/*
 * Assigns selection weights by rank, not by raw fitness. Scale first sorts the population in place
 * from worst to best for the current objective, then gives each rank a weight from Baker's linear
 * formula with pressure alpha. The constructor rejects any alpha outside (1, 2] through
 * ValidateAlpha.
 */
using System;

using GarneBex.Interface;
using GarneBex.Exception;
using GarneBex.Enum;

namespace GarneBex.Selection.Scaling
{
    /// <summary>
    /// Linear Ranking.
    /// Linear ranking with selective pressure 1 < alpha <= 2.0.
    /// (Baker, 1985)
    /// </summary>
    [Serializable]
    public sealed class LinearRankScaling<T> : ScalingAlgorithm<T>
    {
        /// <summary>
        /// Weight of the best chromosome relative to the mean: the best gets alpha/N and the worst
        /// (2 - alpha)/N.
        /// </summary>
        internal double alpha;

        /// <summary>
        /// Constructor with two parameters, 
        /// automatically called to alloc space and initialize class member.
        /// </summary>
        /// <param name="alpha">selection parameter</param>
        public LinearRankScaling(EvolutionObjective objective, double alpha)
            : base(objective)
        {
            string errorMessage = string.Empty;
            if (!ValidateAlpha(alpha, ref errorMessage))
                throw new SolnoLorException(ErrIDException.Generic, "alpha", this.GetType().ToString(), errorMessage);
            this.alpha = alpha;
        }

        /// <summary>
        /// It calculates the scaling for each chromosome.
        /// </summary>
        /// <param name="population">a group IChromosome</param>
        /// <returns>a list of fitness associated to each chromosome</returns>
        public override ScalingMapping<T> Scale(IPopulation<T> population)
        {
            ScalingMapping<T> mapping = new ScalingMapping<T>(population.Genome.Count);
            double scaling;
            int number, individual;

            // Sorting the reverse way puts the worst chromosome at index 0 and the best last; the
            // caller's population order is changed.
            if (objective == EvolutionObjective.Maximize)
                population.Genome.Sort(new ChromosomeComparer<T>(EvolutionObjective.Minimize));
            else
                population.Genome.Sort(new ChromosomeComparer<T>(EvolutionObjective.Maximize));

            number = population.Genome.Count;
            for (individual = 0; individual < number; individual++)
            {
                // The weights always sum to 1. Example N=4, alpha=1.5: 0.125, 0.2083, 0.2917,
                // 0.375. With one chromosome the second term is 0/0, which gives NaN.
                scaling = (2 - alpha) / number + 2 * individual * (alpha - 1) / (number * (number - 1.0));
                mapping.AddChromosome(population[individual], scaling);
            }

            return mapping;
        }

        /// <summary>
        /// Returns false and fills message with an Italian text when alpha is not in (1, 2]; 1
        /// itself is rejected and 2 is accepted.
        /// </summary>
        public static bool ValidateAlpha(double alpha, ref string message)
        {
            if ((alpha <= 1) || (alpha > 2))
            {
                message = "Il valore del parametro alpha dev'esser compreso nell'intervallo semi-aperto (1, 2]";
                return false;
            }
            return true;
        }
    }
}
