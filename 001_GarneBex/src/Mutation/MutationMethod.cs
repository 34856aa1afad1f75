using GarneBex.Interface;

namespace GarneBex.Mutation
{
	/// <summary>
	/// Metodo delegato per la mutazione
	/// </summary>
	public delegate void MutationMethod<T>(IPopulation<T> population);
}
