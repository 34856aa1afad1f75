/*
 * A population of chromosomes held in Genome. TotalFitness and AverageFitness are read from the
 * chromosomes each time; HasPerfectSolution and PerfectSolutionIndex are set by the problem that
 * evaluates the population. Clone gives a new Genome list holding the same chromosomes, so the
 * clone's list can be emptied or refilled without touching the original.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;

namespace GarneBex
{
    /// <summary>
    /// Popolazione di cromosomi
    /// </summary>
    /// <typeparam name="T">Tipo dei geni dei cromosomi</typeparam>
    [Serializable]
    public class Population<T> : IPopulation<T>
    {
        #region Fields
        /// <summary>
        /// Campo relativo alla proprietà Genome
        /// </summary>
        protected internal List<IChromosome<T>> genome;

        /// <summary>
        /// Campo relativo alla proprietà HasPerfectSolution
        /// </summary>
        protected internal bool hasPerfectSolution;

        /// <summary>
        /// Campo relativo alla proprietà PerfectSolutionIndex
        /// </summary>
        protected internal int perfectSolutionIndex;
        #endregion

        /// <summary>
        /// Crea una popolazione vuota.
        /// </summary>
        public Population()
        {
            this.genome = new List<IChromosome<T>>();
        }

        #region Properties
        /// <summary>
        /// Cromosomi della popolazione
        /// </summary>
        public List<IChromosome<T>> Genome
        {
            get { return this.genome; }
            set { this.genome = value; }
        }

        /// <summary>
        /// Somma delle fitness dei cromosomi
        /// </summary>
        public double TotalFitness
        {
            get
            {
                double total = 0;
                foreach (IChromosome<T> chromosome in this.genome)
                    total += chromosome.Fitness;
                return total;
            }
        }

        /// <summary>
        /// Media delle fitness dei cromosomi
        /// </summary>
        public double AverageFitness
        {
            get { return this.TotalFitness / this.genome.Count; }
        }

        /// <summary>
        /// Vero se la popolazione contiene la soluzione perfetta
        /// </summary>
        public bool HasPerfectSolution
        {
            get { return this.hasPerfectSolution; }
            set { this.hasPerfectSolution = value; }
        }

        /// <summary>
        /// Indice della soluzione perfetta nel Genome
        /// </summary>
        public int PerfectSolutionIndex
        {
            get { return this.perfectSolutionIndex; }
            set { this.perfectSolutionIndex = value; }
        }

        /// <summary>
        /// Cromosoma alla posizione index del Genome
        /// </summary>
        public IChromosome<T> this[int index]
        {
            get { return this.genome[index]; }
            set { this.genome[index] = value; }
        }
        #endregion

        /// <summary>
        /// Copia della popolazione con un nuovo Genome che contiene gli stessi cromosomi.
        /// </summary>
        public object Clone()
        {
            Population<T> clone = (Population<T>)this.MemberwiseClone();
            clone.genome = new List<IChromosome<T>>(this.genome);
            return clone;
        }
    }
}
