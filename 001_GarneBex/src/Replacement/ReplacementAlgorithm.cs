/*
 * Delegate shape that builds one population from a parent population and a child population.
 */
using GarneBex.Interface;

namespace GarneBex.Replacement
{
	public delegate IPopulation<T> ReplacementMethod<T>(IPopulation<T> parents, IPopulation<T> children);

	/// <summary>
	/// Classe base degli algoritmi di rimpiazzo: la nuova popolazione ha newPopulationSize cromosomi,
	/// ordinati secondo l'obiettivo.
	/// </summary>
	[System.Serializable]
	public abstract class ReplacementAlgorithm<T>
	{
		/// <summary>
		/// Dimensione della nuova popolazione
		/// </summary>
		protected internal int newPopulationSize;

		/// <summary>
		/// Obiettivo da ottimizzare
		/// </summary>
		protected internal EvolutionObjective objective;

		/// <summary>
		/// Costruisce un algoritmo di rimpiazzo.
		/// </summary>
		/// <param name="newPopulationSize">dimensione della nuova popolazione.</param>
		/// <param name="objective">obiettivo da ottimizzare.</param>
		public ReplacementAlgorithm(int newPopulationSize, EvolutionObjective objective)
		{
			this.newPopulationSize = newPopulationSize;
			this.objective = objective;
		}

		/// <summary>
		/// Costruisce la nuova popolazione da genitori e figli.
		/// </summary>
		public abstract IPopulation<T> Replace(IPopulation<T> parents, IPopulation<T> children);
	}
}
