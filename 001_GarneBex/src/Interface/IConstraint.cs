/*
 * Contract for a constraint: its ConstraintType category, label, value, penalty parameter and a
 * read-only ConstraintFactor.
 */
using System;
using GarneBex.Enum;
using GarneBex.Serialize;

namespace GarneBex.Interface
{
	#region IConstraint

	public interface IConstraint : ICloneable
	{
		double	ConstraintFactor { get; }
		ConstraintType IsA	{get; set;}
		double PenaltyParameter { get; set; }
		string Label	{get; set;}
		double Value	{get; set;}
	}	
	#endregion //  IConstraints
}	//end namespace GarneBex
