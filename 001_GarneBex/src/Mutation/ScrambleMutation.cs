/*
 * Permutation-style mutation for integer chromosomes: with the set probability, a chromosome is
 * replaced by a copy whose genes between two random cut points are shuffled while the
 * NumOfConstant prefix stays in place.
 */
using System;

using GarneBex.Interface;

namespace GarneBex.Mutation
{
    [Serializable]
    public sealed class ScrambleMutation : MutationAlgorithm<int>
    {
        public ScrambleMutation(double probability, Random generator) : base(probability, generator)
        {
        }

        public override void Mutate(IPopulation<int> population)
        {
            for (int ChromosomeNumber = 0; ChromosomeNumber < population.Genome.Count; ChromosomeNumber++)
                if (this.generator.NextDouble() <= probability)
                    population[ChromosomeNumber] = Mutate(population[ChromosomeNumber]);
        }

        /// <summary>
        /// Needs at least two positions after NumOfConstant, since the retry loop ends only when
        /// cut2 differs from cut1. Genes are removed from the given chromosome as they are copied,
        /// so it ends holding only the tail after cut2. E.g. 6 genes with cut1 2 and cut2 4 keep
        /// genes 0-1, shuffle 2-4 and append 5.
        /// </summary>
        private IChromosome<int> Mutate(IChromosome<int> chromosome)
        {
            int cut1 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            int cut2 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            while (cut2 == cut1)
                cut2 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);

            if (cut1 > cut2)
            {
                int aux = cut1;
                cut1 = cut2;
                cut2 = aux;
            }
            
            IChromosome<int> mutant = (IChromosome<int>)Activator.CreateInstance(chromosome.GetType());

            mutant.NumOfConstant = chromosome.NumOfConstant;
            mutant.Phenotype.AddRange(chromosome.Phenotype.GetRange(0, cut1));
            chromosome.Phenotype.RemoveRange(0,cut1);

            for (int    i = 0; i <= cut2-cut1; i++)
            {
                // j ranges over the genes still left in the block, which shrinks by one each pass,
                // so all cut2-cut1+1 genes are drawn without repeats.
                int j = this.generator.Next(0, cut2-cut1+1-i);                
                mutant.Phenotype.Add(chromosome[j]);
                chromosome.Phenotype.RemoveAt(j);
            }
            mutant.Phenotype.AddRange(chromosome.Phenotype);
            return mutant;
        }
    }
}
