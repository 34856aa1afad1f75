/*
 * Picks parents by roulette-wheel sampling on scaled fitness. Select maps the population through
 * the scaling delegate and turns each fitness into a share of the total. It then builds the
 * running sum of those shares. For each parent it draws one number in [0, 1) and takes the first
 * slot whose cumulative range contains it. Each parent is an independent draw, so the same
 * chromosome can be picked several times.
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
    /// Roulette Wheel Selection (RWS). Deve necessariamente
    /// scegliere un metodo di scalatura delle fitness.
    /// (Public)
    /// </summary>
    [Serializable()]
    public sealed class RouletteWheelSelection<T> : SelectionAlgorithm<T>
    {
        #region RWS fields

        /// <summary>
        /// Checked for null in the constructor and called once at the start of every Select.
        /// </summary>
        internal ScalingMethod<T> scalingDelegate;     // Scaling method.

        #endregion

        #region RWS constructor

        /// <summary>
        /// Costruisce un algoritmo di selezione del tipo Roulette
        /// Wheel Selection (RWS).
        /// </summary>
        /// <param name="numberParents">numero di individui da riprodurre.</param>
        /// <param name="generator">generatore di numeri pseudo casuali.</param>
        /// <param name="objective">obiettivo da ottimizzare.</param>
        /// <param name="scalingDelegate">puntatore al metodo di scalatura delle fitness.</param>
        public RouletteWheelSelection(int numberParents, Random generator,
            EvolutionObjective objective, ScalingMethod<T> scalingDelegate) :
            base(numberParents, generator, objective)
        {
            string message = string.Empty;
            if (!ValidateScalingMethod(scalingDelegate, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "scalingDelegate",
                    this.GetType().ToString(), message);

            this.scalingDelegate = scalingDelegate;
        }

        #endregion

        #region RWS functions

        /// <summary>
        /// Esecutore dell'operatore di selezione nella implementazione
        /// Roulette Wheel Selection (RWS).
        /// </summary>
        /// <param name="population">popolazione dalla quale effettuare la selezione.</param>
        public override List<IChromosome<T>> Select(IPopulation<T> population)
        {
            bool found = false;
            // Both arrays are sized by the genome count. maps.Fitness and maps.Chromosomes are
            // read at the same positions, so they need at least as many entries.
            double[] ProductProbability = new double[population.Genome.Count];
            double[] RelativeProbability = new double[population.Genome.Count];
            var parents = new List<IChromosome<T>>();

            ScalingMapping<T> maps = scalingDelegate(population);

            /* Ho bisogno di popolazione.Count probabilità relative. */
            int i;
            // i runs from 1 to the count, so slot i - 1 receives the sum of shares 0 through i -
            // 1. The inner loop recomputes each prefix sum in full. Example: fitness values 1, 3
            // and 6 give shares 0.1, 0.3 and 0.6, and cumulative values 0.1, 0.4 and 1.0.
            for (i = 1; i < population.Genome.Count + 1; i++)
            {
                /* 1) Normalizzazione. */
                RelativeProbability[i - 1] = maps.Fitness[i - 1] / maps.TotalFitness;

                /* 2) Sommo le precedenti. */
                for (int j = 0; j < i; j++)
                {
                    ProductProbability[i - 1] += RelativeProbability[j];
                }
            }

            /*
             * In questo modo facendo la sommatoria precedente ho un ultimo passo 
             * che ha storicamente percentuale 1. Per sicurezza.
             */
            ProductProbability[i - 2] = 1.0;

            // After the loop i equals count + 1, so the line above sets the last slot, index count
            // - 1, to exactly 1.0, and every NextDouble draw falls in some slot. With an empty
            // genome that line indexes -1 and throws IndexOutOfRangeException.
            for (int j = 0; j < numberParents; j++)
            {
                found = false;
                double rnd = generator.NextDouble();

                // Slot 0 covers [0, first cumulative value]; in the example above a draw of 0.05
                // picks chromosome 0.
                if (rnd <= ProductProbability[0])
                {
                    parents.Add((IChromosome<T>)maps.Chromosomes[0].Clone());
                    continue;
                }

                // Scans upward until a slot contains the draw. A draw of 0.25 lies between 0.1 and
                // 0.4 and picks chromosome 1. A draw equal to a boundary goes to the lower of the
                // two slots.
                for (int l = 1; !found; l++)
                {
                    if (rnd >= ProductProbability[l - 1] &&
                        rnd <= ProductProbability[l])
                    {
                        // A clone is added, not the mapped chromosome itself.
                        parents.Add((IChromosome<T>)maps.Chromosomes[l].Clone());
                        found = true;
                    }
                }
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
