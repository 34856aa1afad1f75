/*
 * Generates an initial population of numberOfExperiments integer chromosomes spread diagonally
 * over each parameter's value list. A single working chromosome is filled gene by gene, named by
 * experiment index, and randomly perturbed until its label is new. It is then cloned into the
 * population and cleared for the next experiment. In the diagonal pass, constant parameters take
 * their lower bound. CalculateFitness does no evaluation and returns NaN.
 */
using System;
using System.Linq;
using GarneBex.Interface;
using GarneBex.DOE;

using Utilities.SolnoLorCollections;
using System.Collections.Generic;

namespace GarneBex.EvoCOM_improved
{
    [Serializable]
    public sealed class DiagonalIntDOE:
        DOEAlgorithm<int>
    {
        #region Constructors
        public DiagonalIntDOE(int numberOfExperiments, Random generator, EvolutionObjective objective
            ) : base(numberOfExperiments, generator, objective)
        {
            
        }
        #endregion

        #region Methods
        public override IPopulation<int> Generate(SolnoLorList<IParameter<int>> parameters)
        {
            //Data definition
            Population<int> population = new Population<int>();
            Chromosome<int> chromosome = new Chromosome<int>();
            // Counted once before the loop, so every clone carries the same constant count.
            chromosome.numberOfConstant = 0;
            List<string> labelList = new List<string>(); //list var
            int valueIndex;
            int parameterIndex;
            //number of distinct designs that the parameters allow
            double combinations = parameters.Aggregate(1.0, (n, item) => n * item.NumberOfElements);
            
            //Evaluate the number of the constant parameters
            foreach (IParameter<int> item in parameters)
            {
                if (!item.IsItVariable)
                {
                    chromosome.numberOfConstant++;
                }
            }
            //for every experiments
            for (int i = 0; i < numberOfExperiments; i++)
            {
                //if we have a certain number of parameters
                foreach (IParameter<int> item in parameters)
                {//if the current parameter is an enviroment parameter
                    if (!item.IsItVariable)
                    {
                        chromosome.Phenotype.Add(item.LowerBound);
                    }
                    else
                    {
                        // The step uses integer division. With 10 values and 5 experiments the
                        // step is 2, so the index 2i + i%10, taken modulo 10, gives 0, 3, 6, 9, 2.
                        // With 4 values and 8 experiments the step is 0 and the index simply
                        // cycles 0, 1, 2, 3.
                        chromosome.Phenotype.Add(item.Values[(item.NumberOfElements/numberOfExperiments*i + i%item.NumberOfElements) % item.NumberOfElements]);
                    }
                }
               
                chromosome.SetChromosomeName(i);
                //while there are chromosome with the same label and a design is still unused
                while (labelList.Count < combinations && labelList.Contains(chromosome.Label))
                {
                    // Replaces one randomly chosen gene, constant or not, with a random allowed
                    // value and recomputes the label. The guard on combinations stops retrying
                    // once as many labels as possible designs have been recorded.
                    parameterIndex = generator.Next(0, parameters.Count);
                    valueIndex = generator.Next(0, parameters[parameterIndex].Values.Count);
                    chromosome.Phenotype[parameterIndex] = parameters[parameterIndex].Values[valueIndex];
                    chromosome.SetChromosomeName(i);
                }
                // Cloned before Clear, so the stored chromosome keeps its genes while the working
                // one is reused.
                population.Genome.Add((IChromosome<int>)chromosome.Clone());
                labelList.Add(chromosome.Label);
                chromosome.Phenotype.Clear();
            }
            return population;
        }
        public override double CalculateFitness(IChromosome<int> chromosome)
        {
            double fitness = double.NaN;
            return fitness;
        }
        #endregion
    }
}
