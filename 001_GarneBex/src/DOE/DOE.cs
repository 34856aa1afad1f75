/*
 * Delegate shape that builds a whole population from a parameter list.
 */
using Utilities.SolnoLorCollections;
using GarneBex.Interface;

namespace GarneBex.DOE
{
	public delegate IPopulation<T> DOEMethod<T>(SolnoLorList<IParameter<T>> parameters);
}
