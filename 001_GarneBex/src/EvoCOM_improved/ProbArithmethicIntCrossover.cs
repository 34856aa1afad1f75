/*
 * Arithmetic crossover for two integer parents: one random weight p blends each pair of genes into
 * two mirrored children, which are rounded and clamped to that gene's parameter bounds. When the
 * base Crossover returns non-null, both parents are cloned and returned without blending.
 * Parameters are matched to genes by position.
 */
using System;
using System.Collections.Generic;
using GarneBex.Exception;
using GarneBex.Enum;
using GarneBex.Interface;
using Utilities.SolnoLorCollections;
using GarneBex.GUI;

namespace GarneBex.EvoCOM_improved
{
	/// <summary>
	/// Crossover aritmetico probabilistico per parametri interi.
	/// </summary>
	[Serializable()]
	public sealed class ProbArithmethicIntCrossover : GarneBex.Crossover.CrossoverAlgorithm<int>
	{
		internal double intervalModifier;
		internal SolnoLorList<IParameter< int>> inputParams;

		public ProbArithmethicIntCrossover(double probability, Random generator, double intervalModifier, SolnoLorList<IParameter<int>> Parameters):base (probability, generator)
		{
			string message = string.Empty;
			if (!ValidateIntervalModifier(intervalModifier, ref message)) throw new SolnoLorException(ErrIDException.Generic, "intervalModificer", this.GetType().ToString(), message);
			this.intervalModifier = intervalModifier;
			inputParams = Parameters;
		}

		public override List<IChromosome<int>> Crossover(List<IChromosome<int>> parents) 
		{
			List<IChromosome<int>> children;
			IChromosome<int> child0;
			IChromosome<int> child1;
			double p = 0;
			int child0Parameter, child1Parameter;

			if (parents.Count != 2) throw new SolnoLorWrongDataNumException("ArithmethicCrossover", "Crossover", "The number of parents must be 2.");
			children = new List<IChromosome<int>>();

			if (base.Crossover(parents) != null)
			{
				children.Add((IChromosome<int>)parents[0].Clone());
				children.Add((IChromosome<int>)parents[1].Clone());
				return children;
			}

			// Children are new instances of the first parent's class, so that class needs a
			// parameterless constructor. Only Phenotype and NumOfConstant are filled here; other
			// fields keep their constructed values.
			child0 = (IChromosome<int>)Activator.CreateInstance(parents[0].GetType());
			child1 = (IChromosome<int>)Activator.CreateInstance(parents[0].GetType());
			child0.NumOfConstant = child1.NumOfConstant = parents[0].NumOfConstant;

			// p falls in [intervalModifier, 1 - intervalModifier). With 0.25, p = r * 0.5 + 0.25,
			// so p lies between 0.25 and 0.75.
			p = generator.NextDouble() * (1 - 2 * intervalModifier) + intervalModifier;

			for (int index = 0; index < parents[0].Phenotype.Count; index++)
			{
				// With genes 10 and 20 and p = 0.3, child0 gets round(3 + 14) = 17 and child1 gets
				// round(7 + 6) = 13. Math.Round rounds halves to even, so 12.5 gives 12.
				child0Parameter = Convert.ToInt32(Math.Round((parents[0][index] * p) + (parents[1][index] * (1 - p))));
				if (child0Parameter > inputParams[index].UpperBound) child0Parameter = inputParams[index].UpperBound;
				else if (child0Parameter < inputParams[index].LowerBound) child0Parameter = inputParams[index].LowerBound;

				child1Parameter = Convert.ToInt32(Math.Round((parents[0][index] * (1 - p)) + (parents[1][index] * p)));
				if (child1Parameter > inputParams[index].UpperBound) child1Parameter = inputParams[index].UpperBound;
				else if (child1Parameter < inputParams[index].LowerBound) child1Parameter = inputParams[index].LowerBound;

				child0.Phenotype.Add(child0Parameter);
				child1.Phenotype.Add(child1Parameter);
			}	//end int
			children.Add(child0);
			children.Add(child1);
			return children;
		}

		/// <summary>
		/// Rejects zero and negative values, putting the reason in message.
		/// </summary>
		public static bool ValidateIntervalModifier(double intervalModifier, ref string message)
		{
			if (intervalModifier <= 0)
			{
				message = "L'intervallo di modifica deve essere maggiore o uguale a zero.";
				return false;
			}
			return true;
		}
	}
}
