using System;
using System.Collections.Generic;

using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

using Utilities.SolnoLorCollections;
using System.Collections.Concurrent;

namespace GarneBex.Mutation
{
    #region DirectionalMutation
    /// <summary>
    /// Class for directional mutation
    /// </summary>
    [Serializable]
    public sealed class DirectionalMutation : MutationAlgorithm<int>
    {
        #region Field
        internal EvolutionObjective objective;
        internal SolnoLorList<IParameter<int>> inputParam;
        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instannce of the DirectionalMutation Class
        /// </summary>
        /// <param name="probability"> Probability of mutation</param>
        /// <param name="generator">Random number generator</param>
        /// <param name="parameters"> Input param list</param>
        /// <param name="Objective">Aim of evolution (Maximzie or Minimize)</param>
        public DirectionalMutation(double probability, Random generator, SolnoLorList<IParameter<int>> parameters,
            EvolutionObjective Objective)
            : base(probability, generator)
        {
            this.InputParam = new SolnoLorList<IParameter<int>>(parameters);
            this.objective = Objective;
        }
        #endregion
        #region Properties
        /// <summary>
        /// List of input parameter
        /// </summary>
        public SolnoLorList<IParameter<int>> InputParam
        {
            get { return inputParam; }
            set { inputParam = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Evaluate the directional Mutation on a certain genome
        /// </summary>
        /// <param name="population">IPopulation to mutate</param>
        public override void Mutate(IPopulation<int> population)
        {
            //data definition
            var chromS = (IChromosome<int>)Activator.CreateInstance(population.Genome[0].GetType());
            
            //sorting the ipopulation
            if (objective == EvolutionObjective.Maximize)
                population.Genome.Sort(new ChromosomeComparer<int>(EvolutionObjective.Maximize));
            else
                population.Genome.Sort(new ChromosomeComparer<int>(EvolutionObjective.Minimize));
            //get the current best chromosome in the genome
            foreach (int Al in population[0].Phenotype)
            {
                chromS.Phenotype.Add(Al);
            }
            //for each chromosome
            for (int i = 0; i < population.Genome.Count; i++)
            {
                for (int j = population[0].NumOfConstant; j < population.Genome[0].Phenotype.Count; j++)
                {
                    //epsilon test to perform a mutation
                    if (generator.NextDouble() <= probability)
                    {//perform the mutation
                        population.Genome[i].Phenotype[j] = Mutate(population.Genome[i], chromS.Phenotype[j], j, 2);
                    }
                }
            }
        }
        /// <summary>
        /// Method that choose if the moving right or left
        /// </summary>
        /// <param name="Chrom">IChromosome to mutate</param>
        /// <param name="bestAllele">Best allele of the ipopulation</param>
        /// <param name="index">Index of the alelle to mutate</param>
        /// <param name="widht">width of selection / number of alelle to search for</param>
        /// <returns>an allele an range at most "widht" alelle to the right or the left of bestAllele</returns>
        private int Mutate(IChromosome<int> Chrom, int bestAllele, int index, int widht)
        {
            int currAll;
            int min = 0; //minimum index
            int max = 0; //maximum index
            int variableStep;
            int posB = GetPosition(InputParam[index].Values, bestAllele);
            int posC = GetPosition(inputParam[index].Values, Chrom.Phenotype[index]);
            int posN;
            int count = inputParam[index].Values.Count;
            int dist = Math.Abs(posB - posC);
            if (dist > 1)
            {
                variableStep = (int)Math.Abs(Math.Ceiling((double)dist / widht));
                if (posB - variableStep <= 0)
                {
                    min = 0;
                    max = posB + variableStep;
                }
                else
                {
                    if (posB + variableStep > count)
                    {
                        min = posB - variableStep;
                        max = count;
                    }
                    else
                    {
                        min = posB - variableStep;
                        max = posB + variableStep;
                    }
                }
            }
            else
            {
                if (posB >= inputParam[index].Values.Count - 2)
                {
                    min = posB - 1;
                    max = inputParam[index].Values.Count - 1;
                }
                else
                {
                    if (posB <= 1)
                    {
                        min = 0;
                        max = posB + 1;
                    }
                    else
                    {
                        min = posB - 1;
                        max = posB + 1;
                    }
                }
            }
            posN = generator.Next(min, max + 1);
            if (posN >= count)
            {
                posN = count-1;
            }
            else
            {
                if (posN < 0)
                {
                    posN = 0;
                }
            }
            currAll = inputParam[index].Values[posN];
            return currAll;
        }
        //Get the currnet allele position
        private int GetPosition(List<int> alleles, int bestAllele)
        {
            int posB = 0;
            foreach (int Al in alleles)
            {
                if (Al == bestAllele)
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
