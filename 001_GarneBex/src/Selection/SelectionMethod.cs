/*
 * Delegate shape that chooses a list of chromosomes from a population.
 */
using System.Collections.Generic;
using GarneBex.Interface;

namespace GarneBex.Selection
{
	public delegate List<IChromosome<T>> SelectionMethod<T>(IPopulation<T> population);
}
