using System;
using System.Collections.Generic;


namespace GarneBex.Events
{
    /// <summary>
    /// Classe per la gestione degli eventi da passare come messaggio quando un oggetto vuole segnalare agli altri.
    /// Questa classe di eventi è utilizata nel disaccoppiamento di ConsoleLogger.cs. la classe Chromosome.cs implementa
    /// un delegate che permette di comunicare (parlare) e stampare a video quando viene sollevato dopo la creazione
    /// della stringa di output descrittiva del cromosoma.
    /// </summary>
    public class ChromosomeLoggerViewerEventArgs : EventArgs
    {
        /// <summary>
        /// oggetto che rappresenta la stringa di output
        /// </summary>
        protected internal List<string> stringChrom;

        /// <summary>
        /// Campo di proprietà che rappresenta la variabile di ChromosomeLoggerViewerEventArgs
        /// </summary>
        public List<string> StringChrom
        {
            get { return stringChrom; }
            set { stringChrom = value; }
        }

        /// <summary>
        /// Costruttore della classe che necessita della stringa di output del cromosoma come unico argomento.
        /// la stringa è modificata in una lista di stringhe.
        /// </summary>
        /// <param name="ChromosomeStrObj">Stringa descrittiva del cromosoma da convertire</param>
        public ChromosomeLoggerViewerEventArgs(List<string> ChromosomeStrObj)
        {
            this.stringChrom = new List<string>();
            foreach (string item in ChromosomeStrObj)
            {
                this.StringChrom.Add(item);
            }
        }
    }
}
