/*
 * Contract for the problem being optimised: whether to minimise or maximise, the catalog of
 * evaluated chromosomes that Serializer writes out, and builders for the initial population and
 * for a restart population based on a reference population. Fitness is computed either for a whole
 * population, with project settings and a penalty delegate, or for a single chromosome.
 */
using GarneBex.Interface;
using Utilities.SolnoLorCollections;
using GarneBex.GUI;
using GarneBex.Serialize;
using GarneBex.Selection.Scaling;
using GarneBex.Selection;
using GarneBex.Crossover;
using GarneBex.Mutation;
using GarneBex.Replacement;
using GarneBex.DOE;
using GarneBex.Penalty;
using GarneBex.DOE.Alleles;
using GarneBex.Enum;
using GarneBex.EvoCOM_improved;
using Utilities;

namespace GarneBex.Interface
{
	/// <summary>
	/// Summary description for IEvolutionaryProblem.
	/// </summary>
	public interface IEvolutionaryProblem<T>
	{
		EvolutionObjective Objective	{ get; set; }
		ChromCatalog<T> Catalog			{ get; set; }

		IPopulation<T> GenerateInitialPopulation(ProjectParameter<T> ProjParam, SolnoLorList<IParameter<T>> parameters);
		void CalculateFitness(ProjectParameter<T> ProjParam, IPopulation<T> population, Penalty.PenaltyMethod penalty);
		void CalculateFitness(IChromosome<T> chromosome);
		IPopulation<T> GenerateRestartPopulation(ProjectParameter<T> ProjParam, SolnoLorList<IParameter<T>> parameters,IPopulation<T> ReferencePop);
	}	// end IEvolutionaryProblem
}	//end namespace GarneBex
