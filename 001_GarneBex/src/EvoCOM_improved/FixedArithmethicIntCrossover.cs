/*
 * Recombines exactly two integer chromosomes into two offspring by weighted averaging of each gene
 * with a fixed weight of 0.33, rounding to int. When the base class Crossover returns non-null,
 * the parents are cloned unchanged and returned. Offspring are new instances of the first parent's
 * runtime type, filled gene by gene.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;
using GarneBex.Exception;
namespace GarneBex.EvoCOM_improved
{
    [Serializable]
    public sealed class FixedArithmethicIntCrossover : GarneBex.Crossover.CrossoverAlgorithm<int>
    {
        public FixedArithmethicIntCrossover(double probability, Random generator) 
            : base(probability, generator) { }

        public override List<IChromosome<int>> Crossover(List<IChromosome<int>> parents)
        {
            if (parents.Count != 2) 
                throw new SolnoLorWrongDataNumException("ArithmethicCrossover", "Crossover", "The number of parents must be 2.");

            List<IChromosome<int>> offspring = new List<IChromosome<int>>();

            if (base.Crossover(parents) != null)
            {
                offspring.Add((IChromosome<int>)parents[0].Clone());
                offspring.Add((IChromosome<int>)parents[1].Clone());
                return offspring;
            }

            // Activator.CreateInstance needs a public parameterless constructor on the parent's
            // runtime type.
            IChromosome<int> offSpring1 = (IChromosome<int>)Activator.CreateInstance(parents[0].GetType());
            IChromosome<int> offSpring2 = (IChromosome<int>)Activator.CreateInstance(parents[0].GetType());
            offSpring1.NumOfConstant = offSpring2.NumOfConstant = parents[0].NumOfConstant;

            double lambda = 0.33; 

            // The loop runs over the first parent's length, so the second parent must have at
            // least as many genes.
            for (int i = 0; i < parents[0].Phenotype.Count; i++)
            {
                // Example: genes 10 and 20 give round(3.3 + 13.4) = 17 here and round(6.7 + 6.6) =
                // 13 below; Math.Round rounds exact halves to even.
                offSpring1.Phenotype.Add(Convert.ToInt32(Math.Round( (parents[0])[i] * lambda + (parents[1])[i] * (1 - lambda) )));
                offSpring2.Phenotype.Add(Convert.ToInt32(Math.Round( (parents[0])[i] * (1 - lambda) + (parents[1])[i] * lambda )));
            }

            offspring.Add(offSpring1);
            offspring.Add(offSpring2);

            return offspring;
        }
    }
}
