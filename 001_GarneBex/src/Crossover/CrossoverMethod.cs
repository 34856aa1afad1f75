/*
 * Delegate shape for crossover: a list of parents in, a list of children out.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;

namespace GarneBex.Crossover
{
	[Serializable()]
	public delegate List<IChromosome<T>> CrossoverMethod<T>(List<IChromosome<T>> parents);
}
