/*
 * Lists constraint categories, set and read through IConstraint.IsA; Generic is the default.
 */
using System;

namespace GarneBex.Enum
{
	/// <summary>
	/// Tipologie di vincolo settabili
	/// </summary>
	public enum ConstraintType
	{
		Generic,
		StressRatio,
		StrainRatio,
		ForceRatio,
		Geometric
	}
}
