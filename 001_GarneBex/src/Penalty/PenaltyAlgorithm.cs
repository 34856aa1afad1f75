/*
 * Defines how a chromosome's objective value becomes a fitness, with or without penalties.
 * Subclasses implement Eval, which gets the whole population and an index into it, so one
 * chromosome can be measured against all the others. objFunctionValue starts at zero.
 */
using System;
using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

namespace GarneBex.Penalty
{
    [Serializable]
    public abstract class PenaltyAlgorithm
    {
        /// <summary>
        /// Evaluates the fitness of a chromosome with or without penalties.
        /// </summary>
        /// <param name="Index">The index of the element (genome) on the list of the element that are evaluated.(population)</param>
        /// <param name="population">The list of all chromosome.</param>
        /// <returns>The fitness of the chromosome calculated with or without penalties.</returns>
        public abstract double Eval(int Index, IPopulation<int> population);

        protected PenaltyAlgorithm()
        {
            objFunctionValue = 0;
        }

        protected internal double objFunctionValue;

        /// <summary>
        /// Treats NaN as an undetermined objective; every other value, infinities included, passes.
        /// </summary>
        public static bool ValidateObjFunctionValue(double ObjFunctionValue, ref string message)
        {
            if (double.IsNaN(ObjFunctionValue))
            {
                message = "Il valore della funzione obiettivo deve esser stato determinato";
                return false;
            }
            else
                return true;
        }
    }
}
