/*
 * Reads the delimited text tables that GarneBex writes (Serializer's history file): the first line
 * names the columns, every later non-empty line is one record. Fields are split at commas or tabs
 * and trimmed. When the header names a column twice, the first column of that name is kept.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// Lettura e scrittura di tabelle su file di testo.
    /// </summary>
    [Serializable]
    public class In_Out
    {
        /// <summary>
        /// Importa una tabella da file di testo.
        /// </summary>
        /// <param name="path">Percorso del file da leggere</param>
        /// <returns>Una riga per record: dizionario tra il nome della colonna e il valore</returns>
        public List<Dictionary<string, string>> ImportTable(string path)
        {
            List<Dictionary<string, string>> table = new List<Dictionary<string, string>>();
            char[] separators = new char[] { ',', '\t' };
            string[] header = null;

            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0)
                    continue;

                string[] fields = line.Split(separators);
                if (header == null)
                {
                    header = fields;
                    continue;
                }

                Dictionary<string, string> record = new Dictionary<string, string>();
                for (int i = 0; i < header.Length && i < fields.Length; i++)
                {
                    string name = header[i].Trim();
                    if (!record.ContainsKey(name))
                        record.Add(name, fields[i].Trim());
                }
                table.Add(record);
            }
            return table;
        }
    }
}
