/*
 * Builds one offspring from two or more parents of the same type. Each gene is copied from a
 * parent picked at random for that position. When the base class Crossover returns non-null, a
 * clone of one randomly chosen parent is returned instead. Gene count follows the first parent, so
 * every other parent needs at least that many genes.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;
using GarneBex.Exception;
namespace GarneBex.Crossover
{
    [Serializable]
    public sealed class DiscreteCrossover<T> : CrossoverAlgorithm<T>
    {
        public DiscreteCrossover(double probability, Random generator) 
            : base(probability, generator) { }

        public override List<IChromosome<T>> Crossover(List<IChromosome<T>> parents)
        {
            if (parents.Count < 2)
                throw new SolnoLorWrongDataNumException("DiscreteCrossover", "Crossover", "Il numero di configurazioni iniziali dev'essere almeno pari a due.");

            List<IChromosome<T>> offspring = new List<IChromosome<T>>();

            // Only one offspring is returned in either branch.
            if (base.Crossover(parents) != null)
            {
                offspring.Add((IChromosome<T>)parents[generator.Next(0, parents.Count)].Clone());
                return offspring;
            }

            IChromosome<T> offSpring1 = (IChromosome<T>)Activator.CreateInstance(parents[0].GetType());

            // A new parent is drawn for every gene, so one offspring can mix genes from all
            // parents.
            for (int i = 0; i < parents[0].Phenotype.Count; i++)
                offSpring1.Phenotype.Add(parents[generator.Next(0, parents.Count)][i]);
            offSpring1.NumOfConstant = parents[0].NumOfConstant;

            offspring.Add(offSpring1);

            return offspring;
        }
    }
}
