/*
 * Builds the initial population from a Sobol sequence over the integer bounds of the variable
 * parameters, while constants are copied unchanged into every chromosome. Values are written in
 * parameter-list order, so constants need not come first here, though Parameter.Sort puts them
 * there. CalculateFitness always returns NaN, which PenaltyAlgorithm.ValidateObjFunctionValue
 * treats as an undetermined objective.
 */
using System;
using GarneBex.DOE;
using GarneBex.Interface;
using Utilities.SolnoLorCollections;
using Utilities.Sobol;


namespace GarneBex.EvoCOM_improved
{
    [Serializable]
    public sealed class SobolIntDOE : DOEAlgorithm<int>
    {
        public SobolIntDOE(int numberOfExperiments, Random generator, EvolutionObjective objective)
            : base(numberOfExperiments, generator, objective)
        {

        }
            public override IPopulation<int> Generate(SolnoLorList<IParameter<int>> parameters)
            {
                Population<int> population = new Population<int>();
                Chromosome<int> chromosome = new Chromosome<int>();
                // The constant count is stored on the template, so every clone made from it
                // carries the same count.
                chromosome.numberOfConstant = 0;
                foreach (IParameter<int> parameter in parameters)
                {
                    if (!parameter.IsItVariable)
                    {
                        chromosome.numberOfConstant++;
                    }
                }

                int numberOfVariableParameters = parameters.Count - chromosome.numberOfConstant;//conto quante condizioni devono variare
                int[] lowerBounds = new int[numberOfVariableParameters];
                int[] upperBounds = new int[numberOfVariableParameters];
                int j = 0;
                int i;
                for (i = 0; i < parameters.Count; i++)
                    if (parameters[i].IsItVariable)
                    {
                        lowerBounds[j] = parameters[i].LowerBound;
                        upperBounds[j] = parameters[i].UpperBound;
                        j++;
                    }

                // Row i holds one value per variable parameter for experiment i, in the same order
                // as lowerBounds.
                int[][] configurations = new Sobol().sobol_vector(lowerBounds, upperBounds, numberOfExperiments, 1);

                for (i = 0; i < numberOfExperiments; i++)
                {
                    j = 0;
                    foreach (IParameter<int> parameter in parameters)
                    {
                        if (!parameter.IsItVariable)
                        {
                            // Constants contribute their LowerBound, which the constant
                            // constructor sets equal to their value.
                            chromosome.Phenotype.Add(parameter.LowerBound);
                        }
                        else
                        {
                            chromosome.Phenotype.Add(configurations[i][j]);
                            j++;
                        }
                    }
                    // One template is reused: each row is cloned into the population and then the
                    // template's phenotype is cleared. Clone must therefore give the copy its own
                    // phenotype list, or the clearing would also empty the stored chromosome.
                    population.Genome.Add((IChromosome<int>)chromosome.Clone());
                    chromosome.Phenotype.Clear();

                }
                return population;
            }

            public override double CalculateFitness(IChromosome<int> chromosome)
            {
                double fitness = Double.NaN;

                return fitness;
            }
        }
    }
