/*
 * Contract for an objective: a label and a value, where SetValue computes the value from a list of
 * arguments and an EquationType.
 */
using GarneBex.Enum;
using System.Collections.Generic;

namespace GarneBex.Interface
{
	public interface IObjective
	{
		string Label { get; set; }
		double Value { set; get; }
		void SetValue(List<object> Parametri, EquationType Equazione);
	}	// end IObjective
}	//end namespace GarneBex
