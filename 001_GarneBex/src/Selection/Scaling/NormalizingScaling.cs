using System;
using System.Linq;

using GarneBex.Interface;
using GarneBex.Exception;
using GarneBex.Enum;

namespace GarneBex.Selection.Scaling
{
    #region NormalizingScaling
    [Serializable]
    public sealed class NormalizingScaling<T> : ScalingAlgorithm<T>
    {
        #region Field
        private double gamma;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor. Inizialize a Normalizing Scaling operator
        /// </summary>
        /// <param name="Objective">Define the evolution aim (Maximize or Minimize)</param>
        /// <param name="Gamma">A parameter of the algorithm. Gamma value must be small</param>
        /// <exception cref="GarneBex.Exception.SolnoLorException">Throw an exception if gamma
        /// is not correct</exception>
        public NormalizingScaling(EvolutionObjective objective, double Gamma) : base(objective)
        {
            string message = string.Empty;

            //Data validation
            if (!ValidateGamma(Gamma, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "gamma", this.GetType().ToString(), message);

            gamma = Gamma; 
        }
        #endregion

        #region Methods
        /// <summary>
        /// Scaling operator for the NormalizingScaling method/
        /// </summary>
        /// <param name="population">The population that must be transformed</param>
        /// <returns>A mapping between chromosomes and scaling values</returns>
        public override ScalingMapping<T> Scale(IPopulation<T> population)
        {
            ScalingMapping<T> scaMap;
            double scaled;
            double minFitness = double.MaxValue;
            double maxFitness = double.MinValue;

            scaMap = new ScalingMapping<T>(population.Genome.Count);

            //Find the minimum and maximum fitness value.
            foreach (IChromosome<T> chrom in population.Genome)
            {
                if (chrom.Fitness < minFitness)
                    minFitness = chrom.Fitness;
                if (chrom.Fitness > maxFitness)
                    maxFitness = chrom.Fitness;
            }

            for (int i = 0; i < population.Genome.Count; i++)
            {
                if (objective == EvolutionObjective.Maximize)
                    scaled = (population[i].Fitness - minFitness + gamma) / (maxFitness - minFitness + gamma);
                else
                    scaled = (maxFitness - population[i].Fitness + gamma) / (maxFitness - minFitness + gamma);

                scaMap.AddChromosome(population[i], scaled);
            }
            return scaMap;
        }
        /// <summary>
        /// Chck if gamma value is correct.
        /// </summary>
        /// <param name="gamma">The parameter value</param>
        /// <param name="message">Contain the exception message if the parameter is
        /// not valid</param>
        /// <returns>True if the gamma is correct.</returns>
        public static bool ValidateGamma(double gamma, ref string message)
        {
            if (gamma <= 0 || gamma >= 1)
            {
                message = "Il valore del parametro gamma dev'esser compreso nell'intervallo aperto (0,1)";
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion
}
