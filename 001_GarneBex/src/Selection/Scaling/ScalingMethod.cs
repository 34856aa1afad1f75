/*
 * Delegate shape that maps a population to a ScalingMapping<T> for selection.
 */
using GarneBex.Interface;

namespace GarneBex.Selection.Scaling
{
	public delegate ScalingMapping<T> ScalingMethod<T>(IPopulation<T> population);
}
