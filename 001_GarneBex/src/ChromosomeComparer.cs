/*
 * Orders chromosomes by fitness for sorting. With Minimize, lower fitness comes first (ascending).
 * With Maximize, higher fitness comes first (descending). Equal fitness compares as 0.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneBex.Serialize;

namespace GarneBex
{
    /// <summary>
    /// CLASSE ChromosomeComparer:
    /// # Compares two connfigurations in a way depending by the evolution 
    ///   objective (maximizing or minimizing fitness evaluation).
    /// </summary>
    [System.Serializable]
    public class ChromosomeComparer<T> : System.Collections.Generic.IComparer<GarneBex.Interface.IChromosome<T>>
    {
        /// <summary>
        /// Chooses the direction: Minimize sorts ascending; any other value sorts descending.
        /// </summary>
        protected internal EvolutionObjective order;

        public ChromosomeComparer(EvolutionObjective order)
        {
            this.order = order;
        }

        /// <summary>
        /// Example: fitness 3 against 5 returns -1 under Minimize and 1 under Maximize.
        /// </summary>
        public int Compare(GarneBex.Interface.IChromosome<T> x, GarneBex.Interface.IChromosome<T> y)
        {
            if (x.Fitness == y.Fitness)
                return 0;

            if (x.Fitness < y.Fitness)
            {
                if (order == EvolutionObjective.Minimize) return -1;
                else return 1;
            }
            else
            {
                if (order == EvolutionObjective.Minimize) return 1;
                else return -1;
            }
        }
    }
}
