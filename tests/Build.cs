using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarneBex;
using GarneBex.Interface;
using Utilities.SolnoLorCollections;

namespace Tests
{
    /// <summary>
    /// Builds the parameter lists and populations that the tests hand to GarneBex.
    /// </summary>
    internal static class Build
    {
        /// <summary>
        /// A genotype as a caller builds it: the parameters in the given order, sorted and given
        /// their values by ConstrainedIntGenotypeBuilder, which writes the header into projParam.
        /// </summary>
        public static SolnoLorList<IParameter<int>> Genotype(GarneBex.GUI.ProjectParameter<int> projParam, params Parameter<int>[] parameters)
        {
            SolnoLorList<IParameter<int>> list = new SolnoLorList<IParameter<int>>();
            foreach (Parameter<int> parameter in parameters)
                list.Add(parameter);
            new GarneBex.DOE.Alleles.ConstrainedIntGenotypeBuilder("test").SetGenotype(list, projParam);
            return list;
        }

        public static SolnoLorList<IParameter<int>> Genotype(params Parameter<int>[] parameters)
        {
            return Genotype(new GarneBex.GUI.ProjectParameter<int>(), parameters);
        }

        /// <summary>
        /// Steps other than 1, sorted to [K, L, w, n, t]: w = 10..25 by 5, K = 7, n = 0..5,
        /// t = -3..5 by 2, L = 120.
        /// </summary>
        public static SolnoLorList<IParameter<int>> SteppedGenotype()
        {
            return Genotype(new Parameter<int>("w", 10, 5, 4), new Parameter<int>("K", 7), new Parameter<int>("n", 0, 1, 6),
                new Parameter<int>("t", -3, 2, 5), new Parameter<int>("L", 120));
        }

        public static Chromosome<int> Chromosome(int numOfConstant, double fitness, params int[] genes)
        {
            Chromosome<int> chromosome = new Chromosome<int>();
            chromosome.Phenotype.AddRange(genes);
            chromosome.NumOfConstant = numOfConstant;
            chromosome.Fitness = fitness;
            chromosome.SetChromosomeName(0);
            return chromosome;
        }

        /// <summary>
        /// A population whose chromosome i has fitness fitness[i] and genes { i }.
        /// </summary>
        public static Population<int> Population(params double[] fitness)
        {
            Population<int> population = new Population<int>();
            for (int i = 0; i < fitness.Length; i++)
                population.Genome.Add(Chromosome(0, fitness[i], i));
            return population;
        }

        public static List<int> Genes(IChromosome<int> chromosome)
        {
            return new List<int>(chromosome.Phenotype);
        }

        /// <summary>
        /// Runs action on a thread of its own and fails when it hangs, that is when it has not
        /// ended after ten seconds.
        /// </summary>
        public static void Finishes(Action action)
        {
            Xunit.Assert.True(Task.Run(action).Wait(10000), "still running after ten seconds");
        }
    }
}
