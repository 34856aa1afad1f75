/*
 * Turns a chromosome's first objective value into a penalised fitness by multiplying it by one
 * plus the sum of its constraint penalties.
 */
#region Namespaces

using System;
using System.Xml.Serialization;

using GarneBex.Interface;

#endregion

namespace GarneBex.Penalty
{
    /// <summary>
    /// Classe che consente di avere fitness penalizzate staticamente.
    /// </summary>
    [Serializable()]
    public sealed class StaticalPenalty : PenaltyAlgorithm
    {
        #region Static_Penalty_constructor

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public StaticalPenalty()
            : base()
        {
        }

        #endregion

        #region override function

        /// <summary>
        /// Calcola la fitness penalizzata di un individuo.
        /// </summary>
        /// <param name="Index">individuo di cui si calcola la fitness</param>
        /// <param name="population">popolazione</param>
        public override Double Eval(Int32 Index, IPopulation<Int32> population)
        {
            Double fitness_penalty = 0;
            Double penalty = 0;
            // Only Objectives[0] is read; any further objectives have no effect on the result.
            Double fitness = population[Index].Objectives[0].Value;
            
            foreach(IConstraint constraint in population[Index].Constraints)
            {
                // A factor below 1 other than zero, negatives included, adds factor times
                // PenaltyParameter. A factor of 1 or above adds its square times PenaltyParameter.
                // A factor of exactly 0 adds nothing.
                if(constraint.ConstraintFactor < 1 && constraint.ConstraintFactor != 0)
                {
                    penalty += Math.Pow(constraint.ConstraintFactor, 1) * constraint.PenaltyParameter;
                }
                else if(constraint.ConstraintFactor >= 1)
                {
                    penalty += Math.Pow(constraint.ConstraintFactor, 2) * constraint.PenaltyParameter;
                }
                else
                {
                    penalty += 0;
                }
            }

            // Example: factors 0.5 and 3 with parameters 2 and 0.5 give a penalty of 1 + 4.5 =
            // 5.5, so a fitness of 10 becomes 65. With no constraints the fitness comes back
            // unchanged.
            fitness_penalty = fitness*(1+penalty);

            return (fitness_penalty);
        }
        #endregion
    }
}
