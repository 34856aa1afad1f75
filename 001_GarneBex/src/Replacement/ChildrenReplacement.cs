/*
 * Generational replacement: only children survive. They are sorted by ChromosomeComparer for the
 * objective, and the first newPopulationSize form a new population of the parents' runtime type,
 * so parents supply nothing but that type. The sort reorders the caller's children in place, and a
 * size above the child count throws.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;
using GarneBex.Exception;

namespace GarneBex.Replacement
{
    [Serializable]
    public sealed class ChildrenReplacement<T>: ReplacementAlgorithm<T>
    {
        public ChildrenReplacement(int newPopulationSize, EvolutionObjective objective) : base(newPopulationSize, objective)
        {

        }

        public override IPopulation<T> Replace(IPopulation<T> parents, IPopulation<T> children)
        {
            if (this.newPopulationSize > children.Genome.Count) throw new SolnoLorWrongDataNumException("ChildrenReplacement", "Replace", "The new population size can´t be greater than the number of children.");
            children.Genome.Sort(new ChromosomeComparer<T>(objective));
            IPopulation<T> replace = (IPopulation<T>)Activator.CreateInstance(parents.GetType());
            replace.Genome.AddRange(children.Genome.GetRange(0, newPopulationSize));
            return replace;
        }
    }
}
