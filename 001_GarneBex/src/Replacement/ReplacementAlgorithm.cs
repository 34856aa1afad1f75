/*
 * Delegate shape that builds one population from a parent population and a child population.
 */
using GarneBex.Interface;

namespace GarneBex.Replacement
{
	public delegate IPopulation<T> ReplacementMethod<T>(IPopulation<T> parents, IPopulation<T> children);
}
