/*
 * Base for generators of the initial design: Generate turns the parameter list into a starting
 * population, and CalculateFitness scores one chromosome. The constructor checks its inputs before
 * storing anything and throws a SolnoLorException naming the offending argument. A subclass
 * therefore always starts with at least two experiments and a non-null generator.
 */
using System;
using GarneBex.Interface;
using Utilities.SolnoLorCollections;
using GarneBex.Exception;
using GarneBex.Enum;

namespace GarneBex.DOE
{
    [Serializable]
    public abstract class DOEAlgorithm<T>
    {
        public abstract IPopulation<T> Generate(SolnoLorList<IParameter<T>> parameters);

        public abstract double CalculateFitness(IChromosome<T> chromosome);

        public DOEAlgorithm(int numberOfExperiments, Random generator, EvolutionObjective objective)
        {
            String message=String.Empty;

            if(!ValidateNumberOfExperiments(numberOfExperiments, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "numberOfExperiments", this.GetType().ToString(), message);
            if (!ValidateGenerator(generator, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "generator", this.GetType().ToString(), message);

            this.numberOfExperiments = numberOfExperiments;
            this.generator = generator;
            this.objective = objective;
        }

        /// <summary>
        /// Number of configurations Generate is expected to produce; SobolIntDOE produces exactly
        /// this many.
        /// </summary>
        protected internal int numberOfExperiments;                     //maximum number of experiments

   
        protected internal Random generator;                            //random number generator

        protected internal EvolutionObjective objective;                //evolution objective

        /// <summary>
        /// Rejects values below 2, so a design with one experiment or none never reaches a
        /// subclass.
        /// </summary>
        public bool ValidateNumberOfExperiments(int numberOfExperiments, ref string message)
        {
            if( numberOfExperiments < 2 )
            {
                message = "Il numero delle configurazioni iniziali dev'essere maggiore di uno.";
                return false;
            }
            else 
                return true;
        }

        public static bool ValidateGenerator(Random generator, ref string message)
        {
            if (generator == null)
            {
                message = "Il numero random non puà essere nullo.";
                return false;
            }
            else
                return true;
        }
    }
}
