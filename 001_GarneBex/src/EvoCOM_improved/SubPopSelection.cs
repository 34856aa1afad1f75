/*
 * Restricts mating to a neighbourhood. A first parent is drawn uniformly from the population.
 * Every other chromosome whose phenotype lies within the current radius of it joins a
 * sub-population, and a wrapped selection algorithm picks the parents from that sub-population
 * alone. The radius grows with the generation count, from a minimum to a maximum that are both
 * fractions of the size of the search space. The caller must keep counterGen up to date, because
 * it is the only input that moves the radius.
 */
#region Namespace
using System;
using System.Collections.Generic;
using System.Linq;
using GarneBex.Selection;
using System.Xml.Serialization;
using GarneBex.Interface;
using Utilities.SolnoLorCollections;
using GarneBex.Exception;
using GarneBex.Enum;

#endregion

namespace GarneBex.EvoCOM_improved
{
    /// <summary>
    ///Classe che implementa il metodo della pseudo-espansione dello spazio di ricerca, per limitare l'accoppiamento dei genitori lungo tutte le generazioni.
    ///E'una specie di wheel selection che individua prima un sotto-vicinato intorno al primo genitore e pesca all'interno del vicinato senza paracaduti.
    /// Nuovo metodo di selezione MOO
    /// </summary>
    [Serializable]
    public sealed class SubPopSelection : SelectionAlgorithm<Int32>
    {
        #region constructor
        /// <summary>
        /// costruttore
        /// </summary>
        /// <param name="selection">selezione in cui andranno applicati i vicinati</param>
        /// <param name="minRadiusRatio"> raggio minimo del raggio</param>
        /// <param name="maxRadiusRatio">raggio massimo del raggio</param>
        /// <param name="parameters">listato dei parametri</param>
        public SubPopSelection(SelectionAlgorithm<Int32> selection, Double minRadiusRatio, Double maxRadiusRatio, SolnoLorList<IParameter<Int32>> parameters, Int32 NumOfGenerations)
            : base(selection.numberParents, selection.generator, selection.objective)
        {
            // The ratios are fractions of the diagonal of the whole search space. For parameters
            // spanning 4 and 3 the diagonal is 5, so ratios 0.1 and 0.8 give radii of 0.5 and 4.
            Double MaximumRadius = CalculateMaximumRadius(parameters);
            this.RadiusMax = maxRadiusRatio * MaximumRadius;
            this.RadiusMin = minRadiusRatio * MaximumRadius;
            // Select delegates to this algorithm. Its parent count, generator and objective were
            // also passed to the base constructor, so both draw from the same Random.
            this.Selection = selection;
            this.GenerMax = NumOfGenerations;
        }
        #endregion

        #region private_fields
        //definizione del raggio minimo del vicinato
        private Double RadiusMin;
        //definizione del raggio massimo del vicinato
        private Double RadiusMax;
        //tecnica di selezione da eseguire a seguito della definizione del vicinato
        private SelectionAlgorithm<Int32> Selection;
        //numero delle generazioni di evoluzione
        private Int32 GenerMax;
        #endregion

        #region public field
        //parametro di conteggio delle generazioni per permettere il confronto con la generazione massima.
        public Int32 counterGen;
        #endregion

        #region private property
        //Proprietà private con operazioni di get
        private Double Radius
        {
            // Recomputed from counterGen on every read, so it always reflects the generation at
            // the moment of access.
            get
            {
                return UpdateExponentialRadius();              
            }
        }
        #endregion
        #region Selection
        /// <summary>
        /// Override di selezione
        /// </summary>
        /// <param name="population">popolazione su cui fare la selezione</param>
        /// <returns>Selezione dei due migliori genitori</returns>
        public override List<IChromosome<Int32>> Select(IPopulation<Int32> population)
        {
            List<IChromosome<Int32>> parents = new List<IChromosome<int>>();
            // A uniform draw over all indices that ignores fitness; the upper bound of Next is
            // exclusive.
            Int32 firstParent = this.generator.Next(0, population.Genome.Count);
            IPopulation<Int32> subPopulation = ExtractSubPop(population[firstParent], population);
            // The wrapped algorithm sees only the neighbourhood, so the first parent is not
            // necessarily among the parents it returns.
            parents = this.Selection.Select(subPopulation);
            return parents;
        }

        #endregion
        #region private_METHODS
        /// <summary>
        /// Funzione per estrarre tutte le persone della popolazione che appartengono al vocinato del primo genitore.
        /// </summary>
        /// <param name="firstParent">primo genitore estratto casualmente con una distribuzione uniforme</param>
        /// <param name="population">popolazione da elaborare a disposizione</param>
        /// <returns>la pseudo-sotto-popolazione con gli individui che appartengono al vicinato</returns>
        private IPopulation<Int32> ExtractSubPop(IChromosome<Int32> firstParent, IPopulation<Int32> population)
        {
            // The clone keeps the population's other state. Its genome is emptied and then
            // refilled with the first parent followed by its neighbours.
            IPopulation<Int32> subPopulation = (IPopulation< Int32>) population.Clone();
            subPopulation.Genome.Clear();
            subPopulation.Genome.Add(firstParent);
            Double distance;
            foreach (IChromosome<Int32> person in population.Genome)
            {
                distance = Distance(person, firstParent);
                // Zero distance is skipped so the first parent, already added, is not added again.
                // This also leaves out other chromosomes with an identical phenotype. A radius of
                // 0 leaves only the first parent.
                if (!(distance == 0) && distance <= Radius)
                {
                    subPopulation.Genome.Add(person);
                }
            }
            return subPopulation;
        }
        /// <summary>
        /// Funzione di calcolo della distanza fra due punti
        /// </summary>
        /// <param name="x">punto x che puo' coincidere con il genitore iniziale</param>
        /// <param name="y">punto y qualsiasi appartenente alla popolazione</param>
        /// <returns>valore della distanza tra i due punti</returns>
        private Double Distance(IChromosome<Int32> x, IChromosome<Int32> y)
        {
            // Euclidean distance over the phenotype values. Indexing follows x, so y needs at
            // least as many entries as x.
            Double Norm = 0;
            for (Int32 counter = 0; counter < x.Phenotype.Count; counter++)
            {
                Norm = Norm + Math.Pow(x.Phenotype[counter]-y.Phenotype[counter],2);
            }
            return Math.Sqrt(Norm);
        }
        /// <summary>
        ///Funzione di calcolo del vicinato massimo tale che l'intero spazio di ricerca possa essere contenuto all'interno di tale sfera
        /// </summary>
        /// <param name="parameters">array dei parametri con i quali poter calcolare i limite in ogni dimensione dello spazio di ricerca</param>
        /// <returns>il raggio max possibile che contiene tutto lo spazio di ricerca</returns>
        private Double CalculateMaximumRadius(SolnoLorList<IParameter<Int32>> parameters)
        {
            Double Distance = 0;
            for (Int32 counter = 0; counter < parameters.Count; counter++)
            {
                // Distance measures gene values, so each parameter's extent is UpperBound -
                // LowerBound. A constant adds nothing.
                Distance = Distance + Math.Pow(parameters[counter].UpperBound - parameters[counter].LowerBound, 2);
            }
            return Math.Sqrt(Distance);
        }

        /// <summary>
        /// Rampa lineare per determinare ad ogni generazione il raggio del vicinato da applicare
        /// </summary>
        /// <returns>valore del raggio da applicare nella selezione</returns>
        private Double UpdateLinearRadius()
        {
            // Linear ramp from RadiusMin at counterGen 0 to RadiusMax when counterGen equals
            // GenerMax. With radii 1 and 4 over 10 generations, generation 5 gives 2.5.
            return this.RadiusMin + ((this.RadiusMax - this.RadiusMin) / this.GenerMax) * this.counterGen;
        }

        /// <summary>
        /// Rampa esponenziale (dopo 50% delle generazioni resta al valore massimo)
        /// </summary>
        /// <returns>valore del raggio da applicare nella selezione</returns>
        private Double UpdateExponentialRadius()
        {
            // The exponential ramp reaches RadiusMax at half of GenerMax and stays there. period
            // is a double, so counterGen / period is not integer division.
            Double period = 0.5 * GenerMax;
            if (counterGen <= period)
            {
                // Geometric growth from RadiusMin. With radii 1 and 4 and GenerMax 10, period is
                // 5: generation 2 gives 4^0.4, about 1.74, and generation 5 gives 4.
                return RadiusMin * Math.Pow(RadiusMax / RadiusMin, (this.counterGen / period));
            }
            else
            {
                return RadiusMax;
            }
        }

        #endregion

    }
}
