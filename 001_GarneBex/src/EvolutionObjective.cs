namespace GarneBex
{
	/// <summary>
	/// Obiettivo dell'evoluzione
	/// </summary>
	public enum EvolutionObjective {Minimize, Maximize};
}
