/*
 * Orders chromosomes by a property chosen at construction. Nulls always come first, and two nulls
 * are equal. The Fitness option sorts by ascending fitness. The Objective option sorts by the
 * ascending value of the first objective.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

namespace GarneBex.Serialize
{
    /// <summary>
    /// CLASSE ChromComparer:
    /// # Compares two connfigurations in a way depending by configuration class property.
    /// </summary>
    [System.Serializable]
    public class ChromComparer<T> : System.Collections.Generic.IComparer<IChromosome<T>>
    {
        /// <summary>
        /// Picks which property Compare uses; fixed for the comparer's lifetime.
        /// </summary>
        protected internal ChromosomeComparision chromosomeComparision;

        public ChromComparer(ChromosomeComparision ChromosomeComparision)
        {
            this.chromosomeComparision = ChromosomeComparision;
        }

        public int Compare(IChromosome<T> chrom1, IChromosome<T> chrom2)
        {
            // Null checks come first so the switch below can read properties without meeting null.
            if (chrom1 == null && chrom2 == null)
            {
                return 0;
            }
            if (chrom1 == null)
            {
                return -1;
            }
            if (chrom2 == null)
            {
                return 1;
            }

            int compareResult = 0;
            switch (chromosomeComparision)
            {
                case ChromosomeComparision.Fitness:
                    if (chrom1.Fitness == double.NaN && chrom2.Fitness == double.NaN)
                    {
                        return 0;
                    }
                    else if (chrom1.Fitness == double.NaN)
                    {
                        return -1;
                    }
                    else if (chrom2.Fitness == double.NaN)
                    {
                        return 1;
                    }
                    // double.CompareTo treats NaN as equal to NaN and below every number, so NaN
                    // fitness sorts first.
                    compareResult = chrom1.Fitness.CompareTo(chrom2.Fitness);
                    break;
                case ChromosomeComparision.Objective:
                    compareResult = chrom1.Objectives[0].Value.CompareTo(chrom2.Objectives[0].Value);
                    break;
            }
            return compareResult;
        }
    }
}
