/*
 * Sobol low-discrepancy points mapped onto integer boxes. Point n (n = 0, 1, 2, ...) has in each
 * dimension the coordinate x = xor of the direction numbers V_k for every bit k of n that is set,
 * so dimension 1 runs through the base-2 van der Corput sequence 0, 1/2, 1/4, 3/4, 1/8, ... The
 * initial direction integers come from sobol-direction-numbers.txt, embedded in this assembly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Utilities.Sobol
{
    /// <summary>
    /// Generatore di sequenze quasi-casuali di Sobol.
    /// </summary>
    [Serializable]
    public class Sobol
    {
        /// <summary>
        /// Number of bits of every coordinate: points are exact multiples of 2^-32.
        /// </summary>
        protected internal const int bits = 32;

        /// <summary>
        /// Genera numberOfPoints punti interi: riga i, colonna d vale
        /// lowerBounds[d] + floor(x * (upperBounds[d] - lowerBounds[d] + 1)), con x la coordinata d
        /// del punto di Sobol di indice skip + i.
        /// </summary>
        /// <param name="lowerBounds">Limite inferiore di ogni dimensione</param>
        /// <param name="upperBounds">Limite superiore (compreso) di ogni dimensione</param>
        /// <param name="numberOfPoints">Numero di punti da generare</param>
        /// <param name="skip">Indice del primo punto (1 salta il punto nullo)</param>
        /// <returns>Una riga per punto, un intero per dimensione</returns>
        public int[][] sobol_vector(int[] lowerBounds, int[] upperBounds, int numberOfPoints, int skip)
        {
            uint[][] directions = ReadDirections(lowerBounds.Length);
            int[][] points = new int[numberOfPoints][];

            for (int i = 0; i < numberOfPoints; i++)
            {
                uint index = (uint)(skip + i);
                points[i] = new int[lowerBounds.Length];
                for (int d = 0; d < lowerBounds.Length; d++)
                {
                    uint coordinate = 0;
                    for (int k = 0; k < bits; k++)
                        if ((index & (1u << k)) != 0)
                            coordinate ^= directions[d][k];

                    double x = coordinate / 4294967296.0;
                    points[i][d] = lowerBounds[d] + (int)Math.Floor(x * ((long)upperBounds[d] - lowerBounds[d] + 1));
                }
            }
            return points;
        }

        /// <summary>
        /// Reads the first dimensions of the embedded table and extends each one by the
        /// recurrence of its primitive polynomial to 32 direction numbers V_k = v_k * 2^(32 - k).
        /// </summary>
        private static uint[][] ReadDirections(int dimensions)
        {
            List<string> lines = new List<string>();
            using (Stream stream = typeof(Sobol).Assembly.GetManifestResourceStream("Utilities.Sobol.sobol-direction-numbers.txt"))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    if (line.Trim().Length > 0 && !line.StartsWith("#"))
                        lines.Add(line);
            }
            if (dimensions > lines.Count)
                throw new ArgumentOutOfRangeException("lowerBounds", dimensions,
                    "The Sobol direction numbers cover at most " + lines.Count + " dimensions.");

            uint[][] directions = new uint[dimensions][];
            for (int d = 0; d < dimensions; d++)
            {
                // d  poly  m  v1 .. vm
                string[] fields = lines[d].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                int degree = int.Parse(fields[2], CultureInfo.InvariantCulture);
                ulong[] v = new ulong[bits + 1];
                if (degree == 0)
                {
                    for (int k = 1; k <= bits; k++)
                        v[k] = 1;
                }
                else
                {
                    int poly = int.Parse(fields[1], CultureInfo.InvariantCulture);
                    for (int k = 1; k <= degree && k <= bits; k++)
                        v[k] = ulong.Parse(fields[2 + k], CultureInfo.InvariantCulture);
                    for (int k = degree + 1; k <= bits; k++)
                    {
                        v[k] = v[k - degree] ^ (v[k - degree] << degree);
                        for (int j = 1; j < degree; j++)
                            if (((poly >> (degree - j)) & 1) == 1)
                                v[k] ^= v[k - j] << j;
                    }
                }

                directions[d] = new uint[bits];
                for (int k = 1; k <= bits; k++)
                    directions[d][k - 1] = (uint)(v[k] << (bits - k));
            }
            return directions;
        }
    }
}
