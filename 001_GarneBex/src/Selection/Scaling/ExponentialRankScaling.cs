/*
 * Rank-based scaling that sorts the caller's population in place with the comparer for the
 * opposite objective and gives geometric weights by position. Because pressure lies strictly
 * between 0 and 1, the last position gets the largest weight.
 */
using System;

namespace GarneBex.Selection.Scaling
{
	[Serializable]
    public sealed class ExponentialRankScaling<T> : ScalingAlgorithm<T>
	{
		internal double pressure;

		public ExponentialRankScaling(EvolutionObjective objective,double Pressure) : base(objective)
		{
            string Message = String.Empty;
            if (!ValidatePressure(Pressure, ref Message))
                throw new Exception.SolnoLorException(GarneBex.Enum.ErrIDException.Generic, "Pressure", this.GetType().ToString(), Message);

			this.pressure = Pressure;
		}

        public override ScalingMapping<T> Scale(GarneBex.Interface.IPopulation<T> population)
		{
            ScalingMapping<T> fitnessMap = new ScalingMapping<T>(population.Genome.Count);
			double scalingFunction;
            int ChromosomeNumber = population.Genome.Count;
            int maxRank = ChromosomeNumber;
            
			if (objective == EvolutionObjective.Maximize)
				population.Genome.Sort(new ChromosomeComparer<T>(EvolutionObjective.Minimize));
			else
				population.Genome.Sort(new ChromosomeComparer<T>(EvolutionObjective.Maximize));

            for (int i = 0; i < ChromosomeNumber; i++)
            {
                if (ChromosomeNumber >= 500)
                {
                    maxRank = 500;
                }

                // The weight is (p-1)/(p^N-1) * p^(N-i-1), a geometric series summing to 1 over N
                // positions; e.g. p 0.5 with 4 chromosomes gives about 0.067, 0.133, 0.267 and
                // 0.533. From 500 chromosomes on, N is held at 500.
                scalingFunction = ((pressure - 1) / (Math.Pow(pressure, maxRank) - 1)) * Math.Pow(pressure, maxRank - (i + 1));

                fitnessMap.AddChromosome(population[i], scalingFunction);
            }

			return fitnessMap;
		}

		public static bool ValidatePressure(double Pressure, ref string message)
		{
            // Both ends are excluded; a pressure of 1 would make p^N-1 zero in the weight's
            // denominator.
            if (!(Pressure > 0 && Pressure < 1))
            {
                message = "Il valore del parametro di pressione dev'esser compreso nell'intervallo semi-aperto (0, 1)";
                return false;
            }
			return true;
		}
	}
}
