/*
 * Mutates integer chromosomes by swapping two genes at distinct random positions, never touching
 * the first NumOfConstant genes. The public Mutate gives each chromosome in the population that
 * chance with the configured probability.
 */
using System;
using GarneBex.Interface;
namespace GarneBex.Mutation
{
    [Serializable]
    public sealed class ExchangeMutation : MutationAlgorithm<int>
    {
        public ExchangeMutation(double probability, Random generator) : base(probability, generator) { }

        public override void Mutate(IPopulation<int> population)
        {
            for (int i = 0; i < population.Genome.Count; i++)
                if (generator.NextDouble() <= probability)
                    Mutate(population[i]);
        }

        private void Mutate(IChromosome<int> chromosome)
        {
            // Positions are drawn from [NumOfConstant, Phenotype.Count - 1], since Random.Next
            // excludes its upper bound.
            int _firstPoint = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            int _secondPoint = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);

            while (_secondPoint == _firstPoint)
                _secondPoint = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);

            int _temp = chromosome[_firstPoint];
            chromosome[_firstPoint] = chromosome[_secondPoint];
            chromosome[_secondPoint] = _temp;
        }

    }
    
}
