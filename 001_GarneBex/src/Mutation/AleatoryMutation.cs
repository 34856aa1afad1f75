/*
 * Random-reset mutation for integer chromosomes: each gene from NumOfConstant onward is, with the
 * given probability, replaced by a value drawn uniformly from the matching parameter's Values
 * list. Parameters are matched to genes by position, so parameter k supplies gene k.
 */
using System;
using System.Collections.Generic;
using Utilities.SolnoLorCollections;
using GarneBex.Interface;

namespace GarneBex.Mutation
{
	/// <summary>
	/// Metodo di mutazione aleatoria: sostituisce il gene con un valore casuale del parametro
	/// </summary>
	[Serializable()]
	public sealed class AleatoryMutation : MutationAlgorithm<int>
	{
		internal SolnoLorList<IParameter<int>> inputParam;

		public AleatoryMutation(double probability, Random generator, SolnoLorList<IParameter<int>> parameters) : base(probability, generator)
		{
			InputParam = new SolnoLorList<IParameter<int>>(parameters);
		}

		public SolnoLorList<IParameter<int>> InputParam
		{
			set {inputParam = value;}
			get {return inputParam;}
		}

		#region MutationAlgorithm<T> Members

		public override void Mutate(IPopulation<int> population)
		{
			int j;
			int k;

			// ogni cromosoma
			for (j = 0; j < population.Genome.Count; j++)
			{
				// inizio mutazione dall'indice del locus che ci interessa
				// i loci costanti non vengono mutati
				for (k = population[j].NumOfConstant; k < population[j].Phenotype.Count; k++)
				{
					// per ogni gene nel cromosoma
					if (generator.NextDouble() <= probability)
					{
						Mutate(population[j].Phenotype, k);
					}
				}
			}
		}
		/// <summary>
		/// Removes the gene, picks an index with Next(0, Count), whose upper bound is exclusive,
		/// and puts the new value back at the same position. Example: [4, 7, 9] at locus 2 becomes
		/// [4, 7], and the new value is then appended. An empty Values list makes the lookup throw.
		/// </summary>
		private void Mutate(List<int> Phenotype, int locus)
		{
			// cancellazione del vecchio gene
			Phenotype.RemoveAt(locus);

			// nuovoo valore
			int newValue;

			// Creazione nuovo gene
			int geneIndx = generator.Next(0,inputParam[locus].Values.Count);

			newValue = inputParam[locus].Values[geneIndx];

			// Seleziono casualmente attraverso l indice
			// il gene che verra' aggiunto al genotipo
			if (locus < Phenotype.Count) Phenotype.Insert(locus, newValue);
			else Phenotype.Add(newValue);
		}
		#endregion

	}
}
