/*
 * Penalizes a chromosome's first objective value by its constraint violations, multiplying it by
 * one plus or minus the summed penalty. The minimize-or-maximize choice comes from the first
 * EvalObj given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GarneBex.Interface;
using GarneBex.Penalty;
using GarneBex.Enum;

namespace GarneBex.EvoCOM_improved
{
    /// <summary>
    /// Class StaticalPenalty
    /// Has functions to evaluate the penalty of the objectives
    /// </summary>
    [Serializable]
    public sealed class StaticalPenalty2:
        PenaltyAlgorithm
    {
        #region Fields
        private List<EvalObj> Objectives;
        #endregion
        #region Constructors
        public StaticalPenalty2(List<EvalObj> obj)
        {
            // The list reference is stored, and only its first entry is read.
            Objectives = obj;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method that evaluate the penalty
        /// </summary>
        /// <param name="Index">Chromosome evalued</param>
        /// <param name="population">Population</param>
        /// <returns>double, the penalty for the chromosome</returns>
        public override double Eval(int Index, IPopulation<int> population)
        {
            double penaltyVal = 0;
            double penalty = 0;
            double fitness;
            double paramtersVal = population[Index].Objectives[0].Value;
            EvolutionObjective Objective = Objectives[0].TypeOfObj;
            double sign = 1;

            fitness = paramtersVal;
            // The sign makes the penalty worsen the value in both directions. Minimizing -10 with
            // penalty 0.5 gives -10*(1-0.5) = -5, and maximizing 10 gives 5. A zero fitness stays
            // zero.
            if ((Objective == EvolutionObjective.Minimize && fitness < 0) ||
                (Objective == EvolutionObjective.Maximize && fitness > 0)) {
                sign = -1;
            }

            foreach (Constraint constraint in population[Index].Constraints)
            {
                // Nonzero violations below 1 add linearly, those of 1 or more add squared, and
                // zero adds nothing. For example, 0.5 with parameter 2 adds 1, and 3 with
                // parameter 2 adds 18.
                double consViolation = Math.Max(constraint.ConstraintFactor, constraint.MinConstraintFactor); 
                if (consViolation < 1.0 && consViolation != 0)
                {
                    penalty += Math.Pow((consViolation), 1) * constraint.PenaltyParameter;
                }
                else if (consViolation >= 1)
                {
                    penalty += Math.Pow((consViolation), 2) * constraint.PenaltyParameter;
                }
                else
                {
                    penalty += 0;
                }
            }
            penaltyVal = paramtersVal * ( 1 + sign * penalty );
            return penaltyVal;
        }
        #endregion
    }
}
