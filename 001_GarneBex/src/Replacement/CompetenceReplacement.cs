/*
 * Elitist replacement: parents and children are pooled in a clone of the parent population and
 * sorted by ChromosomeComparer for the objective, and the first newPopulationSize entries are
 * kept. If the pool holds fewer, RemoveRange throws.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;
using GarneBex.Exception;

namespace GarneBex.Replacement
{
    [Serializable]
    public sealed class CompetenceReplacement<T>:ReplacementAlgorithm<T>
    {
        public CompetenceReplacement(int newPopulationSize, EvolutionObjective objective) : base(newPopulationSize, objective)
        {

        }

        public override IPopulation<T> Replace(IPopulation<T> parents, IPopulation<T> children)
        {
            IPopulation<T> replace = (IPopulation<T>)parents.Clone();
            replace.Genome.AddRange(children.Genome);
            replace.Genome.Sort(new ChromosomeComparer<T>(objective));
            replace.Genome.RemoveRange(newPopulationSize, replace.Genome.Count - this.newPopulationSize);
            return replace; 
        }
    }
}
