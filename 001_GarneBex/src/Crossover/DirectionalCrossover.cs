/*
 * Builds one child from exactly two integer chromosomes. Crossover either returns a clone of a
 * random parent or sorts the parents by the evolution objective. In the second case it copies the
 * leading constant alleles from the first sorted parent and asks Recombine for every remaining
 * gene. Recombine and GetPosition work on allele positions inside the stored parameter list, whose
 * entry i supplies the allowed values for gene i.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

using Utilities.SolnoLorCollections;
using System.Collections.Concurrent;

namespace GarneBex.Crossover
{
    #region DirectionalCrossover
    [Serializable]
    public sealed class DirectionalCrossover : CrossoverAlgorithm<int>
    {
        #region Field
        private EvolutionObjective objective;
        /// <summary>
        /// Entry i holds the ordered allowed values for gene i. Recombine indexes it by gene
        /// position, so it must line up with the phenotype layout.
        /// </summary>
        private SolnoLorList<IParameter<int>> parameters;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialize a new instance of a DirectionalCrossover class.
        /// </summary>
        /// <param name="probability">Crossover probability</param> 
        /// <param name="generator">Random number generator</param> 
        /// <param name="objective">Aim of evolution (Maximize or Minimize)</param>
        /// <param name="Parameters"> List of IParameter<int></param>
        public DirectionalCrossover(double probability, Random generator, 
            EvolutionObjective objective, 
            SolnoLorList<IParameter<int>> Parameters)
            : base(probability, generator)
        {
            this.objective = objective;
            parameters = new SolnoLorList<IParameter<int>>(Parameters);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Mixes chromosomes using recombination
        /// </summary>
        /// <param name="parents">List of IChromosome<int></param>
        /// <returns>A child which is generated from the merger of alleles from parent chromosome</returns>
        public override List<IChromosome<int>> Crossover(List<IChromosome<int>> parents)
        {

            // Only pairs are accepted; any other count throws before anything is touched.
            if (parents.Count != 2)
                throw new SolnoLorWrongDataNumException("DirectionalCrossover", "Crossover",
                    "Il numero dei parents deve essere pari a 2");
            List<IChromosome<int>> result = new List<IChromosome<int>>();
            // A non-null result from the base class means no recombination: the result is a clone
            // of one randomly picked parent, index 0 or 1.
            if (base.Crossover(parents) != null)
            {
                result.Add((IChromosome<int>)parents[generator.Next(0, parents.Count)].Clone());
                return result;
            }
            var child = (IChromosome<int>)Activator.CreateInstance(parents[0].GetType());
            // Sorts the caller's list in place with the objective's comparer, so parents[0]
            // afterwards is the one whose constant alleles and constant count the child inherits.
            if (objective == EvolutionObjective.Maximize)
                parents.Sort(new ChromosomeComparer<int>(EvolutionObjective.Maximize));
            else
                parents.Sort(new ChromosomeComparer<int>(EvolutionObjective.Minimize));
            for (int j = 0; j < parents[0].NumOfConstant; j++)
            {
                child.Phenotype.Add(parents[0].Phenotype[j]);
            }
            for (int i = parents[0].NumOfConstant; i < parents[0].Phenotype.Count; i++)
            {
                child.Phenotype.Add(Recombine(parents, i));
            }
            child.NumOfConstant = parents[0].NumOfConstant;
            result.Add(child);
            return result;
        }

        private int Recombine(List<IChromosome<int>> Parents, int index)
        {
            int currAll;
            int posB1;
            int posB2;
            int currentStep = 0;
            int posT;
            int posB;
            posB1 = GetPosition(parameters[index].Values, Parents[0].Phenotype[index]);
            posB2 = GetPosition(parameters[index].Values, Parents[1].Phenotype[index]);
            int k;
            // Orders the two positions so the random draw below always has its lower bound first.
            if (posB1 > posB2)
            {
                posT = posB2;
                posB2 = posB1;
                posB1 = posT;
            }
            // Different positions allow any position between them, both ends included. For
            // example, values [10,20,30,40] with alleles 40 and 20 give positions 3 and 1, swapped
            // to 1 and 3, and a draw of 1, 2 or 3, that is 20, 30 or 40.
            if (posB1 != posB2)
            {
                currentStep = generator.Next(posB1, posB2 + 1);
            }
            else
            {
                // Equal positions allow one step left, staying put, or one step right. At position
                // 0 the draw -1 is corrected below.
                currentStep = generator.Next(posB1 - 1, posB1 + 2);
            }
            posB = currentStep;
            k = parameters[index].Values.Count - 1;
            // A draw outside 0..Count-1 falls back to posB1, so at either end of the value list
            // the allele stays unchanged.
            if (posB < 0 | posB > k)
            {
                posB = posB1;
            }
            currAll = parameters[index].Values[posB];
            return currAll;
        }
        //Get the current allele position
        private int GetPosition(List<int> alleles, int Allele)
        {
            // Linear search for the first equal value. If none matches, the loop ends with posB
            // equal to the list's count.
            int posB = 0;
            foreach (int Al in alleles)
            {
                if (Al == Allele)
                {
                    break;
                }
                posB++;
            }
            return posB;
        }
        #endregion
    }
    #endregion
}
