/*
 * Picks parents by stochastic universal sampling. The scaled fitness values are laid end to end,
 * and evenly spaced pointers, one per parent, are placed along them from a single random start.
 * The constructor rejects a null scaling delegate before storing it, so Select can call it without
 * a check. Select maps the population, walks the cumulative fitness and returns clones of the
 * chromosomes the pointers land on.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using GarneBex.Selection.Scaling;
using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

#endregion


namespace GarneBex.Selection
{
    /// <summary>
    /// Classe che implementa l'algoritmo di selezione
    /// Stochastic Universal Selection (SUS). Deve necessariamente
    /// scegliere un metodo di scalatura delle fitness.
    /// (Public)
    /// </summary>
    [Serializable()]
    public sealed class SUSSelection<T> : SelectionAlgorithm<T>
    {
        #region SUS fields

        /// <summary>
        /// Set once in the constructor. Select calls it first to turn the population into fitness
        /// values, their total and the matching chromosomes.
        /// </summary>
        internal ScalingMethod<T> scalingDelegate;     // Scaling method.

        #endregion

        #region SUS constructor

        /// <summary>
        /// Costruisce un algoritmo di selezione del tipo Stochastic
        /// Universal Selection (SUS).
        /// </summary>
        /// <param name="numberParents">numero di individui da riprodurre.</param>
        /// <param name="generator">generatore di numeri pseudo casuali.</param>
        /// <param name="objective">obiettivo da ottimizzare.</param>
        /// <param name="scalingDelegate">puntatore al metodo di scalatura delle fitness.</param>
        public SUSSelection(int numberParents, Random generator,
            EvolutionObjective objective, ScalingMethod<T> scalingDelegate) :
            base(numberParents, generator, objective)
        {
            string message = string.Empty;
            // ValidateScalingMethod fills message only when it fails, and that message becomes
            // part of the exception thrown here.
            if (!ValidateScalingMethod(scalingDelegate, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "scalingDelegate",
                    this.GetType().ToString(), message);

            this.scalingDelegate = scalingDelegate;
        }

        #endregion

        #region SUS functions

        /// <summary>
        /// Esecutore dell'operatore di selezione nella implementazione
        /// Stochastic Universal Selection (SUS).
        /// </summary>
        /// <param name="population">popolazione dalla quale effettuare la selezione.</param>
        public override List<IChromosome<T>> Select(IPopulation<T> population)
        {
            ScalingMapping<T> maps = scalingDelegate(population);

            // Pointer spacing: with TotalFitness 10 and numberParents 4, delta is 2.5, so a start
            // of 1.0 gives pointers at 1.0, 3.5, 6.0 and 8.5.
            double delta = maps.TotalFitness / numberParents;
            var parents = new List<IChromosome<T>>();
            // The only random draw lies in [0, delta), and it fixes every later pointer.
            double startPoint = generator.NextDouble() * delta;

            double sum = maps.Fitness[0];
            int i = 0, j = 0;

            while (j < numberParents)
            {
                // Advances i and adds fitness until the running sum reaches the current pointer.
                // Pointers only grow and sum is never reset, so i never moves backwards between
                // parents.
                while(sum < startPoint)
                {
                    i++;

                    // When i passes the last mapped chromosome, sum is set to the pointer so the
                    // inner loop ends. i steps back to the last one, which is then picked for this
                    // pointer and for every later one.
                    if (i == maps.Chromosomes.Count)
                    {
                        sum = startPoint;
                        i--;
                    }

                    else
                    {
                        sum += maps.Fitness[i];
                    }
                }

                // A clone is added rather than the mapped chromosome itself. The same index is
                // added more than once when several pointers fall inside one fitness slot.
                parents.Add((IChromosome<T>)maps.Chromosomes[i].Clone());
                startPoint += delta;
                j++;
            }

            return parents;
        }

        /// <summary>
        /// Verifica l'esistenza del puntatore al metodo
        /// di scalatura presente nell'algoritmo.
        /// </summary>
        /// <param name="scalingDelegate">puntatore al metodo di scalatura delle fitness.</param>
        /// <param name="message">messaggio di errore.</param>
        /// <returns>
        /// Esito dell'operazione.
        /// </returns>
        public static bool ValidateScalingMethod(ScalingMethod<T> scalingDelegate, ref string message)
        {
            if (scalingDelegate == null)
            {
                message = "Il valore del metodo di scalatura non può esser nullo.";
                return false;
            }

            return true;
        }

        #endregion
    }
}
