/*
 * Mutates integer chromosomes by reversing one randomly chosen stretch of genes, leaving the first
 * NumOfConstant genes untouched. The public Mutate visits every chromosome and, with the given
 * probability, hands it to the private Mutate, which picks two distinct cut points and reverses
 * the genes between them in place.
 */
using System;
using GarneBex.Interface;
namespace GarneBex.Mutation
{
    [Serializable]
    public sealed class PermutationInversionMutation : MutationAlgorithm<int>
    {
        public PermutationInversionMutation(double probability, Random generator) : base(probability, generator) { }

        public override void Mutate(IPopulation<int> population)
        {
            for (int i = 0; i < population.Genome.Count; i++)
                if (generator.NextDouble() <= probability)
                    Mutate(population[i]);
        }

        private void Mutate(IChromosome<int> chromosome)
        {
            // Random.Next excludes its upper bound, so both points fall in [NumOfConstant,
            // Phenotype.Count - 1].
            int _firstPoint = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            int _secondPoint = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);

            while (_secondPoint == _firstPoint)
                _secondPoint = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);

            // Put the points in ascending order so the segment runs from _firstPoint to
            // _secondPoint inclusive.
            if (_secondPoint < _firstPoint) { int temp = _firstPoint; _firstPoint = _secondPoint; _secondPoint = temp; }

            IChromosome<int> tempChromosome = (IChromosome<int>)chromosome.Clone();

            // Example: points 2 and 5 give temp[2]=c[5], temp[3]=c[4], temp[4]=c[3], temp[5]=c[2];
            // the second loop then copies that reversed segment back into the chromosome.
            for (int i = _firstPoint; i <= _secondPoint; i++)
                tempChromosome[i] = chromosome[_secondPoint - i + _firstPoint];

            for (int i = _firstPoint; i <= _secondPoint; i++)
                chromosome[i] = tempChromosome[i];
        }

    }
    
}
