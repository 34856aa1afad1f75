/*
 * Belongs to the design-of-experiments algorithms. Generate counts its calls and returns a newly
 * created Population<T> to which this method adds no chromosomes. CalculateFitness computes
 * nothing and returns NaN for every chromosome.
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
    /// spazio di ricerca secondo un inserimento manuale da parte
    /// dell'utente.
    /// (Public)
    /// </summary>
    [Serializable()]
    public sealed class UserDOE<T> : DOEAlgorithm<T>
    {
        #region UserDOE fields

        // Counter della costruzione del genoma.
        private int counter;

        #endregion

        #region UserDOE constructor

        /// <summary>
        /// Costruisce un algoritmo di DOE che genera la popolazione secondo
        /// un valore inserito da tastiera.
        /// </summary>
        /// <param name="numberOfExperiments">numero di individui che compongono la popolazione.</param>
        /// <param name="generator">generatore di numeri pseudo casuali.</param>
        /// <param name="objective">obiettivo da ottimizzare.</param>
        public UserDOE(int numberOfExperiments, Random generator, EvolutionObjective objective) :
            base(numberOfExperiments, generator, objective)
        {
            
        }

        #endregion

        #region UserDOE functions

        /// <summary>
        /// Funzione generativa della popolazione secondo
        /// un inserimento effettuato dall'utente da tastiera/interfaccia
        /// grafica.
        /// </summary>
        /// <param name="parameters">parametri costituenti il genoma.</param>
        public override IPopulation<T> Generate(SolnoLorList<IParameter<T>> parameters)
        {
            // Aggiorno il countrer che tiene conto di quanti elementi ho messo nei genomi.
            counter++;

            // Creo la popolazione e il cromosoma.
            var population = new Population<T>();

            // Each call raises the counter by one and returns a different, newly created
            // population object.
            return population;
        }

        /// <summary>
        /// Calcola il fitness per un cromosoma.
        /// </summary>
        /// <param name="chromosome">cromosoma.</param>
        public override double CalculateFitness(IChromosome<T> chromosome)
        {
            // No fitness is computed here. Every comparison with NaN is false, so callers must
            // test the result with double.IsNaN rather than compare it.
            double fitness = double.NaN;

            return fitness;
        }

        #endregion
    }
}
