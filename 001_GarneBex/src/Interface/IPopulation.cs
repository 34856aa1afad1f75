/*
 * Contract for a population: chromosomes held in Genome and reached by index, plus total and
 * average fitness and a perfect-solution flag with its index.
 */
using System;
using System.Collections.Generic;

namespace GarneBex.Interface
{
	/// <summary>
	/// Popolazione di cromosomi
	/// </summary>
	public interface IPopulation<T> : ICloneable
	{
		List<IChromosome<T>> Genome { get; set; }
		double TotalFitness { get; }
		double AverageFitness { get; }
		bool HasPerfectSolution { get; set; }
		int PerfectSolutionIndex { get; set; }
		IChromosome<T> this[int index] { get; set; }
	}	//end IPopulation<T>
}
