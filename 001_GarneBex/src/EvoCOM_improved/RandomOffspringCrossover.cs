/*
 * Wraps another crossover, which runs first and keeps its result unchanged when the two parents
 * carry different labels. When the labels match, the variable genes of the first child are
 * replaced with values drawn at random from each parameter's allowed values. The probability and
 * generator are taken from the wrapped crossover, so both share one Random.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneBex.Crossover;
using System.Xml.Serialization;
using GarneBex.Interface;
using Utilities.SolnoLorCollections;


namespace GarneBex.EvoCOM_improved
{
    /// <summary>
    /// Classe con l'implementazione dell'estensione crossoverAlgorithm per avere almeno un individuo random ad ogni iterazione.
    /// Nuovo metodo di crossover
    /// </summary>
    [Serializable]
    public sealed class RandomOffspringCrossover<T>:CrossoverAlgorithm<T>
    {
        #region fields
        /// <summary>
        /// Does the actual recombination; its probability and generator were also passed to the
        /// base constructor.
        /// </summary>
        internal CrossoverAlgorithm<T> CrossoverAlg;
        /// <summary>
        /// Indexed by gene position, so it must have at least as many entries as a child has
        /// phenotype values.
        /// </summary>
        internal SolnoLorList<IParameter<T>> inputParams;
        #endregion
        #region constructor
        /// <summary>
        /// Costruisce un algoritmo di crossover con figlio casuale. 
        /// </summary>
        /// <param name="cross">oggetto della classe crossover Algorithm</param>
        /// <param name="Parameters">parametri di input</param>
        public RandomOffspringCrossover(CrossoverAlgorithm<T> cross, SolnoLorList<IParameter<T>> Parameters)
            : base (cross.probability, cross.generator)
        {
            this.CrossoverAlg = cross;
            this.inputParams = Parameters;
        }
        #endregion

        #region functions
        /// <summary>
        /// Override di crossover con l'ulteriore importantissimo dettaglio di estrazione random dell'individuo figlio
        /// </summary>
        /// <param name="parents">genitori con cui eseguire il crossover con il random</param>
        /// <returns>la lista dei genitori con il random offspring applicato</returns>
        public override List<IChromosome<T>> Crossover(List<IChromosome<T>> parents)
        {
            List<IChromosome<T>> offspring = CrossoverAlg.Crossover(parents);
            // Only the first two parents are compared and only offspring[0] is changed. The
            // parents list needs at least two entries and the wrapped crossover at least one
            // child.
            if (parents[0].Label == parents[1].Label)
            {
                offspring[0].NumOfConstant = parents[0].NumOfConstant;
                // Genes before NumOfConstant keep their values. With NumOfConstant 2 and five
                // genes, positions 2, 3 and 4 are redrawn uniformly from the Values of their
                // parameter.
                for (int counter = offspring[0].NumOfConstant; counter < offspring[0].Phenotype.Count; counter++)
                {
                    Int32 contIndex = this.generator.Next(0, inputParams[counter].Values.Count);
                    offspring[0].Phenotype[counter] = this.inputParams[counter].Values[contIndex];
                }
            }
            return offspring;
        }
        #endregion
    }
}
