/*
 * Contract for a design parameter: bounds, step, element count and an explicit Values list.
 * AleatoryMutation draws genes from Values, and ProbArithmethicIntCrossover clamps to LowerBound
 * and UpperBound, both matching parameters to genes by position.
 */
using System;
using System.Collections.Generic;
using Utilities.SolnoLorCollections;
using GarneBex.GUI;
using GarneBex.Enum;

namespace GarneBex.Interface
{
	public interface IParameter<T> : ICloneable
	{
		int ID { get; set; }
		string Label { get; set; }

		T LowerBound { get; set; }
		T this[int index] { get; set; }
		T UpperBound { get; set; }
		List<T> Values { get; set; }
		T Step { get; set; }
		bool IsItVariable { get; set; }
		BoundaryType Boundary { set; get; }
		int NumberOfElements { set; get; }
		
		void Sort(SolnoLorList<IParameter<T>> Parameters, ProjectParameter<int> ProjParam);
	}	//end IParameter
}	 //end namespace Interface
