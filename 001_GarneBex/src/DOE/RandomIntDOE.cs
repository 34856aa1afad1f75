/*
 * Builds a starting population of integer chromosomes. Each experiment gets one gene per
 * parameter, in parameter order: fixed parameters get their LowerBound and variable ones get a
 * value drawn uniformly from their Values list. Every chromosome records the number of fixed
 * parameters as NumOfConstant. CalculateFitness computes nothing and returns NaN.
 */
#region Namespaces

using System;
using System.Xml.Serialization;

using Utilities.SolnoLorCollections;
using GarneBex.Enum;
using GarneBex.Exception;
using GarneBex.Interface;

#endregion


namespace GarneBex.DOE
{
    /// <summary>
    /// Classe che implementa l'algoritmo del Design of Experiments.
    /// Essa prevede la generazione di punti all'interno dello
    /// spazio di ricerca secondo un valore pseudo-randomico uniforme.
    /// (Public)
    /// </summary>
    [Serializable()]
    public sealed class RandomIntDOE : DOEAlgorithm<int>
    {
        #region RandomDOE fields

        /// <summary>
        /// Grows by one per Generate call plus one per experiment, so a call with 3 experiments
        /// adds 4.
        /// </summary>
        private int counter;

        #endregion

        #region RandomIntDOE constructor

        /// <summary>
        /// Costruisce un algoritmo di DOE con distribuzione pseudo-randomica.
        /// </summary>
        /// <param name="numberOfExperiments">numero di individui che compongono la popolazione.</param>
        /// <param name="generator">generatore di numeri pseudo casuali.</param>
        /// <param name="objective">obiettivo da ottimizzare.</param>
        public RandomIntDOE(int numberOfExperiments, Random generator, EvolutionObjective objective) :
            base(numberOfExperiments, generator, objective)
        {

        }

        #endregion

        #region RandomIntDOE functions

        /// <summary>
        /// Funzione generativa della popolazione secondo
        /// un algoritmo pseudocasuale uniforme.
        /// </summary>
        /// <param name="parameters">parametri costituenti il genoma.</param>
        public override IPopulation<int> Generate(SolnoLorList<IParameter<int>> parameters)
        {
            counter++;

            int rndValue, fixedValue, j;

            // Creo la popolazione e il cromosoma.
            var population = new Population<int>();
            var chromosome = new Chromosome<int>();

            #region Conteggio parametri costanti

            j = 0;
            // Counts the parameters whose IsItVariable is false; that total becomes NumOfConstant
            // on every chromosome.
            foreach (IParameter<int> parameter in parameters){ if(!parameter.IsItVariable){ j++; } }
            fixedValue = j;

            #endregion

            #region Creo genomi.

            // One working chromosome is reused. It is filled, a clone of it goes into the
            // population, and then it is cleared. Clearing before cloning would add empty
            // chromosomes, and skipping the clear would let genes pile up across experiments.
            for (int i = 0; i < numberOfExperiments; i++)
            {
                chromosome.NumOfConstant = fixedValue;

                foreach (IParameter<int> parameter in parameters)
                {
                    if (!parameter.IsItVariable)
                    {
                        // Fixed parameters always take LowerBound, so their genes are identical in
                        // every chromosome.
                        chromosome.Phenotype.Add(parameter.LowerBound);
                        j++;
                        continue;
                    }

                    /* Estrazione di un numero pseudo-casuale. */
                    rndValue = generator.Next(0, parameter.Values.Count);

                    // The upper bound of Next is exclusive, so for a non-empty Values list the
                    // drawn index always falls within it.
                    chromosome.Phenotype.Add(parameter.Values[rndValue]);
                }

                population.Genome.Add((IChromosome<int>)chromosome.Clone());

                chromosome.Clear();

                counter++;
            }

            #endregion

            // With numberOfExperiments 0 the loop never runs and the population is returned with
            // no chromosomes.
            return population;
        }

        /// <summary>
        /// Calcola il fitness per un cromosoma, ma in GarneBex viene
        /// fatto da altre parti per questo algoritmo deterministico di sostituzione.
        /// </summary>
        /// <param name="chromosome">cromosoma.</param>
        public override double CalculateFitness(IChromosome<int> chromosome)
        {
            double fitness = double.NaN;

            return fitness;
        }

        #endregion
    }
}
