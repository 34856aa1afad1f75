/*
 * Abstract base for fitness-scaling strategies: it keeps whether evolution maximizes or minimizes,
 * and each subclass turns a population into a ScalingMapping of per-chromosome selection weights.
 */
using System;

using GarneBex.Interface;
using GarneBex.Exception;
using GarneBex.Enum;

namespace GarneBex.Selection.Scaling
{
    /// <summary>
    /// Base class for scaling.
    /// </summary>
    [Serializable]
    public abstract class ScalingAlgorithm<T>
    {
        /// <summary>
        /// Set once by the constructor; LinearRankScaling reads it to pick the sort direction.
        /// </summary>
        protected internal EvolutionObjective objective;

        /// <summary>
        /// Each solution can be scaled in a different way (agree with subclasses).
        /// </summary>
        public abstract ScalingMapping<T> Scale(IPopulation<T> population);

        protected ScalingAlgorithm(EvolutionObjective objective)
        {
            this.objective = objective;
        }
    }
}
