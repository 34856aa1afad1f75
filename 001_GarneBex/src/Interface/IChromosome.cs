/*
 * Contract for a candidate solution: an ID, genes in Phenotype that are also reachable by index,
 * constraint and objective results, fitness and processing time. Serializer treats ID 1 as the
 * signal to restart output files.
 */
using System;
using System.Collections.Generic;
using GarneBex.Serialize;
using GarneBex.GUI;
using GarneBex.Enum;

namespace GarneBex.Interface
{
	/// <summary>
	/// Summary description for IChromosome.
	/// </summary>
	public interface IChromosome<T> : ICloneable
	{
		int ID { set; get; }
		string Label { set; get; }
		double Fitness { set; get; }
		List<T> Phenotype { get; set; }
		List<Constraint> Constraints { get; set; }
		List<Objective> Objectives { get; set; }
		T this[int index] { get; set; }

		string ProcessingTime { get; set; }
		/// <summary>
		/// AleatoryMutation starts at this index, so the leading loci stay unchanged.
		/// </summary>
		int NumOfConstant { get; set; }

		void Clear();
		string ToString(StringChromValueFormat StringOutputFormat);
		void SetProcessingTime(TimeSpan timer);
		void SetChromosomeName(int IDCounter);
		bool IsAlreadyProcessed(IChromosome<T> Chrom, List<Chromosome<T>> Objs);

	}	//end IChromosome<T>
}
