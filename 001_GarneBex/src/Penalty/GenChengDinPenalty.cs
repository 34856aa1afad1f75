/*
 * Scores a chromosome as its absolute objective value scaled up by its constraint violations. Each
 * violation is normalized by the largest (or smallest) violation factor found in the same
 * population and raised to the penalty pressure. The normalizers are two lists kept between calls:
 * Eval rebuilds them only for index 0 and reuses them for every later index. Each population
 * therefore has to be evaluated from index 0 on, and before that first call the lists are null.
 */
using System;
using System.Collections.Generic;
using GarneBex.Interface;
using GarneBex.Exception;
using GarneBex.Enum;

namespace GarneBex.Penalty
{
    [Serializable]
    public sealed class GenChengDinPenalty : PenaltyAlgorithm
    {
        public GenChengDinPenalty(double PenaltyPressure):base()
        {
            String message = String.Empty; 
            if (!ValidatePenaltyPressure(PenaltyPressure, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "GenChengDinPenalty", "GenChengDinPenalty(double PenaltyPressure)", "PenaltyPressure :" + message);

            alfa = PenaltyPressure;
        }

        /// <summary>
        /// Evaluates the fitness of a chromosome with or without penalties.
        /// </summary>
        /// <param name="Index">The index of the element (genome) on the list of the element that are evaluated.(population)</param>
        /// <param name="population">The list of all chromosome.</param>
        /// <returns>The fitness of the chromosome calculated with or without penalties.</returns>
        public override double Eval(int Index, IPopulation<int> population)
        {
                // Floor for every normalizer, so the divisions below never divide by zero, even
                // when no chromosome violates a constraint.
                double eps = 0.00000001;
                double fitness = 0.0;
                double addend = 0.0;

                //Recupero funzione obiettivo
                double objFunctValue = population[Index].Objectives[0].Value;
                double partFitnConstr;

                int i, j;
                //Individuazione penalizzazioni e fattori di normalizzazione
                if (Index == 0)
                {
                    // One slot per constraint of chromosome 0; no chromosome may carry more
                    // constraints than that.
                    maxConstrainFactor = new List<double>();
                    minConstrainFactor = new List<double>();
                    for (i = 0; i < population[Index].Constraints.Count; i++)
                    {
                        maxConstrainFactor.Add(double.MinValue);
                        minConstrainFactor.Add(double.MaxValue);
                    }

                    for (i = 0; i < population.Genome.Count; i++)
                    {
                        for (j = 0; j < population[i].Constraints.Count; j++)
                        {
                            partFitnConstr = population[i].Constraints[j].ConstraintFactor;
                            // Together with the branch below, this keeps the largest
                            // ConstraintFactor but never less than eps: factors 0 and 3 give 3,
                            // while factors 0 and 1e-9 give eps.
                            if ((maxConstrainFactor[j] < partFitnConstr) & (partFitnConstr > eps))
                            {
                                maxConstrainFactor[j] = partFitnConstr;
                            }
                            else
                            {
                                if ((maxConstrainFactor[j] < partFitnConstr) & (partFitnConstr < eps))
                                {
                                    maxConstrainFactor[j] = eps;
                                }
                            }
                            // Index is 0 inside this block, so the lower-side normalizer is
                            // gathered only for constraints with a non-zero MinValue on chromosome
                            // 0; other slots stay at double.MaxValue.
                            if (population[Index].Constraints[j].MinValue != 0)
                            {
                                double minPartFitnConstr = population[i].Constraints[j].MinConstraintFactor;
                                // Mirrors the maximum: the smallest MinConstraintFactor above eps
                                // is kept, and any value below eps pulls the slot down to eps.
                                if ((minConstrainFactor[j] > minPartFitnConstr) & (minPartFitnConstr > eps))
                                {
                                    minConstrainFactor[j] = minPartFitnConstr;
                                }
                                else
                                {
                                    if ((minConstrainFactor[j] > minPartFitnConstr) & (minPartFitnConstr < eps))
                                    {
                                        minConstrainFactor[j] = eps;
                                    }
                                }
                            }
                        }
                    }
                }


                //Sommatoria dei contributi alla penalizzazione della funzione obiettivo
                for (i = 0; i < population[Index].Constraints.Count; i++)
                {
                    // Non-ratio constraints are penalized only outside [MinValue, MaxValue]; an
                    // upper violation adds its normalized factor alone, while a lower one also
                    // scales it by PenaltyParameter.
                    if (!population[Index].Constraints[i].isConstraintRatioValue)
                    {
                        if (population[Index].Constraints[i].Value > population[Index].Constraints[i].MaxValue)
                        {
                            addend += Math.Pow(population[Index].Constraints[i].ConstraintFactor / maxConstrainFactor[i], alfa);
                        }
                        else if (population[Index].Constraints[i].Value < population[Index].Constraints[i].MinValue)
                        {
                            addend += Math.Pow(population[Index].Constraints[i].MinConstraintFactor / minConstrainFactor[i], alfa) *
                                population[Index].Constraints[i].PenaltyParameter;
                        }
                    }
                    else
                    {
                        //if constraint is ratio I don't need to check if constraint is between a range
                        if (population[Index].Constraints[i].Value >= 1)
                        {
                            // Ratio constraints count as violated once Value reaches 1, and they
                            // are normalized by the upper-side maximum.
                            addend += Math.Pow(population[Index].Constraints[i].ConstraintFactor / maxConstrainFactor[i], alfa) *
                                population[Index].Constraints[i].PenaltyParameter;
                        }
                    }
                }

                //Calcolo della funzione di fitness penalizzato
                fitness = Math.Abs(objFunctValue) * (1.0 + addend / population[Index].Constraints.Count);
                // Example: objective -10, two constraints, one above MaxValue with factor 2
                // against a maximum of 4, pressure 2: addend = (2/4)^2 = 0.25, fitness = 10 * (1 +
                // 0.25/2) = 11.25. With no constraints the average is 0.0/0, so the result is NaN.
                return fitness;
        }


        /// <summary>
        /// A list assigned here lasts only until the next Eval for index 0 replaces it.
        /// </summary>
        private List<Double> maxConstrainFactor;
        public List<Double> MaxConstrainFactor
        {
            get
            {
                return maxConstrainFactor;
            }
            set
            {
                maxConstrainFactor = value;
            }
        }

        private List<Double> minConstrainFactor;
        public List<Double> MinConstrainFactor
        {
            get
            {
                return minConstrainFactor;
            }
            set
            {
                minConstrainFactor = value;
            }
        }

        /// <summary>
        /// Exponent on each normalized ratio. Upper-side ratios are at most 1, so a pressure above
        /// 1 shrinks small violations more than large ones.
        /// </summary>
        private double alfa;

        /// <summary>
        /// NaN passes, since comparing NaN with 1 is false.
        /// </summary>
        public static bool ValidatePenaltyPressure(double PenaltyPressure, ref string message)
        {
            if (PenaltyPressure < 1)
            {
                message = "Il valore della pressione di penalizzazione deve essere maggiore o ugualead uno.";
                return false;
            }
                
            else
                return true;
        }

    }
}
