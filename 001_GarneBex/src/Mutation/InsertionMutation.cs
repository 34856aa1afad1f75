/*
 * Mutates integer chromosomes. Each one is picked independently with the configured probability,
 * and a picked one has two values, taken from random positions past the constants, reinserted at
 * each other's positions.
 */
using System;
using GarneBex.Interface;

namespace GarneBex.Mutation
{
    [Serializable]
    public sealed class InsertionMutation : MutationAlgorithm<int>
    {
        public InsertionMutation(double probability, Random generator) : base(probability, generator)
        {
        }
            public override void Mutate(IPopulation<int> population)
        {
            int i;
            for (i = 0; i < population.Genome.Count; i++)
            {
                // NextDouble lies in [0, 1), so a probability of 1 mutates every chromosome.
                if (this.generator.NextDouble() <= this.probability)
                    this.Mutate(population[i]);
            }
        }

        /// <summary>
        /// Positions come from [NumOfConstant, Count), so the leading constant genes are never
        /// chosen. With no gene past them, the draw equals Count and the read is out of range.
        /// </summary>
        private void Mutate(IChromosome<int> chromosome)
        {
            //A partire da questo elemento in poi si mutano i parametri
            //dipendenti. Quelli precedenti dipendono dall'utente.
            int index1 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            int index2 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            int tmp1 = chromosome.Phenotype[index1];
            int tmp2 = chromosome.Phenotype[index2];
            chromosome.Phenotype.RemoveAt(index2);

            if (index2 < chromosome.Phenotype.Count)
                chromosome.Phenotype.Insert(index2, tmp1);
            else
                chromosome.Phenotype.Add(tmp1);

            chromosome.Phenotype.RemoveAt(index1);
            if (index1 < chromosome.Phenotype.Count)
                chromosome.Phenotype.Insert(index1, tmp2);
            else
                chromosome.Phenotype.Add(tmp2);
                                    
        }
    }
}
