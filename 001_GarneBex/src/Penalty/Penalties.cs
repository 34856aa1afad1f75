/*
 * Delegate shape that returns a penalty value for a given index within an integer population.
 */
using System;

using GarneBex.Exception;
using GarneBex.Interface;

namespace GarneBex.Penalty
{
	public delegate double PenaltyMethod(int Index, IPopulation<int> population);
}
