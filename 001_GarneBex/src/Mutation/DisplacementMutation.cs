using System;
using System.Linq;

using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

namespace GarneBex.Mutation
{
    #region DisplacementMutation
    [Serializable]
    public sealed class DisplacementMutation : MutationAlgorithm<int>
    {
        #region Field
        internal bool invert;
        #endregion
        #region Constructors
        /// <summary>
        /// Initialize a new instance of a Displacement class 
        /// </summary>
        /// <param name="probability">Mutation probability</param>
        /// <param name="generator">Random numbers generator</param>
        /// <param name="invert">True if the sub-tour must be inverted</param>
        public DisplacementMutation(double probability, Random generator, bool invert)
            : base(probability, generator)
        {
            this.invert = invert;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Apply the displacement mutation to each chromosome with the mutation probability.
        /// </summary>
        /// <param name="population">Parent population</param>
        public override void Mutate(IPopulation<int> population)
        {
            for (int i = 0; i < population.Genome.Count; i++)
            { //chromosome mutation
                if (generator.NextDouble() <= probability)
                    Mutate(population[i]);
            }
        }
        /// <summary>
        /// Move a random sub-tour of the chromosome to a random position.
        /// </summary>
        /// <param name="chromosome">Parent chromosome</param>
        private void Mutate(IChromosome<int> chromosome)
        {

            //Estraggo casualmente una posione "point1";
            int point1 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            //Estraggo casualmente una posione "point2";
            int point2 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            while (point2 == point1)
            {//Se "point2"è uguale a "point1". La estraggo una nuova posizione "point2"
                point2 = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            }
            if (point1 > point2)
            {//se "point1" è maggiore di "point2" gli scambio di posto tra loro
                //Metto in "i" il valore di "point1"
                int i = point1;
                //Metto in "point1", "point2".
                point1 = point2;
                //Metto in "point2", "i" cioè "point1".
                point2 = i;
            }
            //Create a new istance of the class "IChromosome"
            var chrom = (IChromosome<int>)Activator.CreateInstance(chromosome.GetType());
            //Se l'inversione non viene fatta.
            if (!invert)
            {//Normale
                for (int i = point1; i < point2; i++)
                {//Metto tutti i valori di "chromosome" compresi tra "point1" e "point2" nel Genome del cromosome "chrom".
                    chrom.Phenotype.Add(chromosome[i]);
                }
            }
            else
            {
                for (int i = point2 - 1; i >= point1; i--)
                {//Metto tutti i valori di "chromosome" compresi tra "point1" e "point2" capovolti nel Genome del cromosome "chrom". Effettuando un'inversione.
                    chrom.Phenotype.Add(chromosome[i]);
                }
            }
            int l = generator.Next(chromosome.NumOfConstant, chromosome.Phenotype.Count);
            chromosome.Phenotype.RemoveRange(point1, point2 - point1); //distruzione del Genome selezionato 
            l = Math.Min(l, chromosome.Phenotype.Count);
            for (int i = l; i < l + chrom.Phenotype.Count; i++)
            {//metto alla posizione "l" il Genome selezionato. Ne viene fuori un nuovo cromosome.
                chromosome.Phenotype.Insert(i, chrom.Phenotype[i - l]);
            }
        }
        #endregion
    }
    #endregion
}
