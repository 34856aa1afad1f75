/*
 * Mutation for boolean chromosomes that flips each gene independently with the configured
 * probability, leaving the leading NumOfConstant genes untouched.
 */
using System;

using GarneBex.Interface;

namespace GarneBex.Mutation
{
	[Serializable]
	public sealed class BinaryInversionMutation : MutationAlgorithm<bool>
	{

		public BinaryInversionMutation(double probability, Random generator): base(probability,  generator)
		{
		}

        public override void Mutate(IPopulation<bool> population)
		{
			// The gene loop starts at NumOfConstant, so a chromosome made only of constants never
			// changes.
			for (int ChromosomeNumber = 0; ChromosomeNumber < population.Genome.Count; ChromosomeNumber++)
				for (int Gene = population[ChromosomeNumber].NumOfConstant; Gene < population[ChromosomeNumber].Phenotype.Count; Gene++)
					if (this.generator.NextDouble() <= probability)
						population[ChromosomeNumber][Gene] = !population[ChromosomeNumber][Gene];
		}
	}
}
