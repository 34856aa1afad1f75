/*
 * Uniform discrete crossover that produces a fixed number of offspring. Each gene of each child is
 * copied from a parent drawn at random for that gene alone. When the base class's Crossover
 * returns a non-null result, the children are instead clones of randomly drawn parents.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;
using GarneBex.Exception;
using GarneBex.Enum;
namespace GarneBex.Crossover
{
    [Serializable]
    public sealed class ImprovedDiscreteCrossover<T>:CrossoverAlgorithm<T>
    {
        private int NumOfOffsprings;
        public ImprovedDiscreteCrossover(double probability, Random generator, int NumOffsprings):base(probability, generator)
        {
            // Zero or negative counts fall back to two offspring.
            if (NumOffsprings > 0)
            {
                NumOfOffsprings = NumOffsprings;
            }
            else
            {
                NumOfOffsprings = 2;
            }

        }

        public override List<IChromosome<T>> Crossover(List<IChromosome<T>> parents)
        {
            List<IChromosome<T>> children;
            int i;
            int j;
            if (parents.Count < 2) throw new SolnoLorWrongDataNumException("DiscreteCrossover", "Crossover", "Il numero di configurazioni iniziali dev'essere almeno pari a due.");
            children = new List<IChromosome<T>>();
            if (base.Crossover(parents) != null)
            {
                for (i = 0; i < this.NumOfOffsprings; i++)
                    children.Add((IChromosome<T>)parents[generator.Next(0, parents.Count)].Clone());
                return children;
            }
            // Children take the runtime type of the first parent, which therefore needs a public
            // parameterless constructor.
            for (i = 0; i < this.NumOfOffsprings; i++)
                children.Add((IChromosome<T>)Activator.CreateInstance(parents[0].GetType()));
            foreach (IChromosome<T> child in children)
                child.NumOfConstant = parents[0].NumOfConstant;
            // The gene count comes from the first parent, so every parent needs at least that many
            // genes.
            for (i = 0; i < parents[0].Phenotype.Count;i++ )
                
                for (j = 0; j < this.NumOfOffsprings; j++)
                    
                    children[j].Phenotype.Add(parents[generator.Next(0, parents.Count)][i]);
            return children;
        }
    }
}
