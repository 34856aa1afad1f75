using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GarneBex.Interface;

namespace GarneBex
{
    /// <summary>
    /// The class collects the chromosome.
    /// </summary>
    /// <typeparam name="T">Type of parameters contained in this chromosome</typeparam>
    [Serializable]
    [XmlRoot("Chromosome", Namespace = "GarneBex", IsNullable = false)]
    public class Chromosome<T> : IChromosome<T>, ICloneable
    {
        #region Delegate to put in other event that permit the Viewer to do his work

        /// <summary>
        /// Delegato con i cabinet di Evento passato come parametro in input rappresenta
        /// l'oggetto informatore di un evento
        /// </summary>
        /// <param name="sender">oggetto informatore dell'evento</param>
        /// <param name="e">evento con il cabinet di informazione voluto</param>
        public delegate void PrintOnListViewEventHandler(object sender, Events.ChromosomeLoggerViewerEventArgs e);

        /// <summary>
        /// Campo relativo al delegato che rappresenta un oggetto di informazione in caso di eventi collegati
        /// al cromosoma
        /// </summary>
        private PrintOnListViewEventHandler logViewer;

        /// <summary>
        /// Informatore di un evento passato come parametro utilizzato per la segnalazione di alcuni oggetti
        /// di classe che seguono questa partendo dalla descrizione stringa di output del cromosoma
        /// </summary>
        public event PrintOnListViewEventHandler StringIsReadyToPrint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { logViewer += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { logViewer -= value; }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Campo relativo alla proprietà ID
        /// </summary>
        protected internal int id;

        /// <summary>
        /// Campo relativo alla proprietà label
        /// </summary>
        protected internal string label;

        /// <summary>
        /// Campo relativo alla proprietà fitness
        /// </summary>
        protected internal double fitness;

        /// <summary>
        /// Campo relativo alla proprietà phenotype
        /// </summary>
        protected internal List<T> phenotype;

        /// <summary>
        /// Campo relativo alla proprietà constraints
        /// </summary>
        protected internal List<Constraint> constraints;

        /// <summary>
        /// Campo relativo alla proprietà objectives
        /// </summary>
        protected internal List<Objective> objectives;

        /// <summary>
        /// Campo relativo alla proprietà processingTime
        /// </summary>
        protected internal string processingTime;

        /// <summary>
        /// Campo relativo alla proprietà numberOfConstant
        /// </summary>
        protected internal int numberOfConstant;

        #endregion
        /// <summary>
        /// Create a <see cref="Chromosome{T}"/> with an empty phenotype and/or score.
        /// </summary>
        public Chromosome()
        {
            this.phenotype = new List<T>();
            this.constraints = new List<Constraint>();
            this.objectives = new List<Objective>();
        }

        /// <summary>
        /// initializes a new instance of the <see cref="Chromosome{T}"/> class.
        /// </summary>
        /// <param name="chromosome">
        /// The chromosome from which the new instance is initialized (Copy constructor).
        /// </param>
        public Chromosome(IChromosome<T> chromosome)
        {
            // Validation
            string message = string.Empty;
            if (!ValidateChromosome(chromosome, ref message))
                throw new Exception.SolnoLorException
                  (Enum.ErrIDException.Generic, "chromosome", this.GetType().ToString(), message);

            // Copy
            this.Fitness = chromosome.Fitness;
            this.Phenotype = new List<T>(chromosome.Phenotype);
            this.Constraints = new List<Constraint>(chromosome.Constraints);
            this.Objectives = new List<Objective>(chromosome.Objectives);
            this.ID = chromosome.ID;
            this.ProcessingTime = chromosome.ProcessingTime;
            this.Label = chromosome.Label;
            this.NumOfConstant = chromosome.NumOfConstant;
        }


        #region Properties


        /// <summary>
        /// Identifier of the chromosome: no more operative is now replaced with the label.
        /// </summary>
        /// <value>Is the <see cref="id"/> field.</value>
        [XmlAttribute("ID")]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Label of the chromosome (is a synonym of ID).
        /// </summary>
        /// <value>Is the <see cref="label"/> field.</value>
        [XmlAttribute("Label")]
        public string Label
        {
            get { return label; }
            set { this.label = value; }
        }

        /// <summary>
        /// Gets or sets her overall fitness.
        /// </summary> 
        /// <value>Is the <see cref="fitness"/> field.</value>
        [XmlElement("Fitnees", IsNullable = false)]
        public double Fitness
        {
            get { return this.fitness; }
            set { this.fitness = value; }
        }

        /// <summary>
        /// gets or sets the value of phenotype.
        /// </summary>
        /// <value>Is the <see cref="phenotype"/> field.</value>
        [XmlArray("Phenotype", IsNullable = false)]
        [XmlArrayItem(ElementName = "Allele")]
        public List<T> Phenotype
        {
            get { return this.phenotype; }
            set
            {
                //validation
                string message = string.Empty;
                if (!ValidateFenotype(value, ref message)) //fenotipo richiesto non valido
                    throw new Exception.SolnoLorException
                         (Enum.ErrIDException.Generic, this.GetType().ToString(), "phenotype", message);
                this.phenotype = value;
            }
        }

        /// <summary>
        /// gets or sets the value of phenotype at the i-position(indexer).
        /// </summary>
        /// <value>the value of value of phenotype at the i-position</value>
        public T this[int index]
        {
            get { return this.phenotype[index]; }
            set { this.phenotype[index] = value; }
        }

        /// <summary>
        /// gets or sets the value of constraints
        /// </summary>
        /// <value>Is the <see cref="constraints"/> field.</value>
        [XmlArray("Constraints", IsNullable = false)]
        [XmlArrayItem(ElementName = "Constraint")]
        public List<Constraint> Constraints
        {
            get { return this.constraints; }
            set { this.constraints = value; }
        }

        /// <summary>
        /// gets or sets the value of objectives
        /// </summary>
        /// <value>Is the <see cref="objectives"/> field.</value>
        [XmlElement("Objectives", IsNullable = false)]
        public List<Objective> Objectives
        {
            get { return this.objectives; }
            set { this.objectives = value; }
        }

        /// <summary>
        /// gets or sets the necessary time for solving the finite element model described from phenotype
        /// </summary>
        /// <value>String of time</value>
        [XmlElement("Time")]
        public string ProcessingTime
        {
            get { return this.processingTime; }
            set { this.processingTime = value; }
        }

        /// <summary>
        /// gets or sets the number of constant in the chromosome
        /// </summary>
        /// <value>Is the <see cref="numberOfConstant"/> field.</value>
        [XmlElement("Numero delle costanti")]
        public int NumOfConstant
        {
            get { return this.numberOfConstant; }
            set { this.numberOfConstant = value; }
        }
        #endregion

        #region Methods
        #region public
        /// <summary>
        /// Empty the several fields of the chromosome.
        /// </summary>
        public void Clear()
        {
            this.Fitness = Double.NaN;
            this.Phenotype.Clear();
            this.Objectives.Clear();
            this.Constraints.Clear();
            this.ID = 0;
            this.ProcessingTime = string.Empty;
            this.Label = null;
            this.NumOfConstant = 0;
        }

        /// <summary>
        /// Record the time, in milliseconds, to the field ProcessingTime.
        /// </summary>
        /// <param name="timer">System Difference that contains the time between two DateTime's</param>
        public void SetProcessingTime(TimeSpan timer)
        {
            this.ProcessingTime = string.Format("{0:0}", timer.TotalMilliseconds);
        }


        /// <summary>
        /// Convert current chromosome on a formatted string.
        /// </summary>
        /// <param name="StringOutputFormat">Output format type enumerator</param>
        /// <returns>formatted string that contains chromosome features</returns>
        public string ToString(Enum.StringChromValueFormat StringOutputFormat)
        {
            // oggetto che gestisce la stringa di output da passare come evento al ViewerLog
            List<string> ChromosomeStrObj = new List<string>();

            string StrOut = "";
            string FormattedStrTMP = "";
            bool feasible = true;

            switch (StringOutputFormat)
            {
                case Enum.StringChromValueFormat.CSConfigurazioneCompleta:
                    // generazione stringa di output in caso di Greater Equal Zero
                    StrOut = GetFormattedString(Enum.Separator.CommaSeparated) + GetFormattedString(Enum.Separator.CommaSeparated, this.Phenotype);
                    foreach (Constraint item in this.Constraints)
                    {
                        StrOut = StrOut + item.Value.ToString() + ", ";
                        if (item.ConstraintFactor != 0) feasible = false;
                    }
                    foreach (Objective item in this.Objectives)
                    {
                        StrOut = StrOut + item.Value.ToString() + ", ";
                    }

                    StrOut = StrOut + this.Fitness.ToString() + ", " + feasible.ToString() + ", " + this.ProcessingTime + "\n";
                    break;

                case Enum.StringChromValueFormat.CSConfigurazioneCompletaConLV:
                    // generazione stringa di output in caso di Greater Equal Zero
                    StrOut = this.GetFormattedString(Enum.Separator.CommaSeparated, ChromosomeStrObj) + GetFormattedString(Enum.Separator.CommaSeparated, this.Phenotype, ChromosomeStrObj);
                    foreach (Constraint item in this.Constraints)
                    {
                        if (item.isConstraintRatioValue == false)
                        {
                            FormattedStrTMP = item.Value.ToString();
                        }
                        else
                        {
                            FormattedStrTMP = item.Value.ToString("0.000%");
                        }

                        if (item.ConstraintFactor != 0) feasible = false;

                        StrOut = StrOut + FormattedStrTMP + ", ";
                        ChromosomeStrObj.Add(FormattedStrTMP);
                        FormattedStrTMP = "";
                    }
                    foreach (Objective item in this.Objectives)
                    {
                        FormattedStrTMP = item.Value.ToString();
                        StrOut = StrOut + FormattedStrTMP + ", ";
                        ChromosomeStrObj.Add(FormattedStrTMP);
                        FormattedStrTMP = "";
                    }
                    FormattedStrTMP = this.Fitness.ToString();
                    StrOut = StrOut + FormattedStrTMP + ", ";
                    ChromosomeStrObj.Add(FormattedStrTMP);

                    FormattedStrTMP = feasible.ToString();
                    StrOut = StrOut + FormattedStrTMP + ", ";
                    ChromosomeStrObj.Add(FormattedStrTMP);

                    FormattedStrTMP = this.ProcessingTime;
                    StrOut = StrOut + FormattedStrTMP + "\n";
                    ChromosomeStrObj.Add(FormattedStrTMP);
                    FormattedStrTMP = "";

                    Events.ChromosomeLoggerViewerEventArgs argsLog = new Events.ChromosomeLoggerViewerEventArgs(ChromosomeStrObj);
                    if (logViewer != null) logViewer(this, argsLog);
                    break;

                case Enum.StringChromValueFormat.TSConfigurazioneCompleta:
                    // generazione stringa di output in caso di Greater Equal Zero
                    throw new Exception.SolnoLorNotImplementedException(this.GetType().ToString(), "sovraccarico di ToString()", "StringChromValueFormat.TSConfigurazioneCompleta");
                case Enum.StringChromValueFormat.CSConfigurazioneCompatta:
                    // generazione stringa di output in caso di Greater Equal Zero
                    throw new Exception.SolnoLorNotImplementedException(this.GetType().ToString(), "sovraccarico di ToString()",
                                            "StringChromValueFormat.CSConfigurazioneCompatta");
                case Enum.StringChromValueFormat.TSConfigurazioneCompatta:
                    // generazione stringa di output in caso di Greater Equal Zero
                    throw new Exception.SolnoLorNotImplementedException(this.GetType().ToString(), "sovraccarico di ToString()", 
                                            "StringChromValueFormat.TSConfigurazioneCompatta");
                case Enum.StringChromValueFormat.CSConfigurazioneInput:
                    // generazione stringa di output in caso di Greater Equal Zero
                    throw new Exception.SolnoLorNotImplementedException(this.GetType().ToString(), "sovraccarico di ToString()", 
                                            "StringChromValueFormat.CSConfigurazioneInput");
                case Enum.StringChromValueFormat.TSConfigurazioneInput:
                    // generazione stringa di output in caso di Greater Equal Zero
                    throw new Exception.SolnoLorNotImplementedException(this.GetType().ToString(), "sovraccarico di ToString()", 
                                            "StringChromValueFormat.TSConfigurazioneInput");


                case Enum.StringChromValueFormat.LConfigurazioneCompleta:
                    // generazione stringa di output in caso di Greater Equal Zero
                    throw new Exception.SolnoLorNotImplementedException(this.GetType().ToString(), "sovraccarico di ToString()", 
                                            "StringChromValueFormat.LConfigurazioneCompleta");
                case Enum.StringChromValueFormat.LVConfigurazioneCompleta:
                    // generazione stringa di output in caso di Greater Equal Zero
                    throw new Exception.SolnoLorNotImplementedException(this.GetType().ToString(), "sovraccarico di ToString()",
                                            "StringChromValueFormat.LVConfigurazioneCompleta");
                case Enum.StringChromValueFormat.LabelInput:
                    // generazione stringa di output in caso di Greater Equal Zero
                    StrOut = GetFormattedString(Enum.Separator.None, this.Phenotype);
                    break;
            }
            return StrOut;
        }

        /// <summary>
        /// set the chromosome processed with the integer ID counter of the counter of chromosome and
        /// the string into the label
        /// </summary>
        /// <param name="IDCounter"><see cref="id"/> field is setted with this integer</param>
        public void SetChromosomeName(int IDCounter)
        {
            this.ID = IDCounter;
            this.Label = this.GetChromosomeLabel();
        }

        /// <summary>
        /// Metodo che verifica all'interno di una popolazione se un cromosoma è gà stato analizzato.
        /// </summary>
        /// <param name="Chrom">Cromosoma di cui verificare se è stato analizzato</param>
        /// <param name="Objs">Popolazione di cromosomi contro cui effettuare il controllo</param>
        /// <returns>il valore booleano TRUE indica che il cromosoma è gà stato analizzato</returns>
        public bool IsAlreadyProcessed(IChromosome<T> Chrom, List<Chromosome<T>> Objs)
        {
            //valore di ritorno.
            bool retval = false;

            Chrom.Label = Chrom.ToString(Enum.StringChromValueFormat.LabelInput);
            foreach (Chromosome<T> item in Objs)
            {
                if (Chrom.Label == item.Label)
                {
                    Chrom.Constraints = new List<Constraint>(item.Constraints);
                    Chrom.NumOfConstant = item.NumOfConstant;
                    Chrom.Objectives = new List<Objective>(item.Objectives);
                    Chrom.Fitness = item.Fitness;
                    retval = true;
                    break;
                }
            }
            return retval;
        }

        #endregion

        #region private
        /// <summary>
        /// Metodo che assegna il cromosoma con una stringa in modo tale da distinguerlo anche in caso di ID
        /// non univoco. La stringa che viene costruita è ottenuta dal fenotipo del cromosoma. Nel fenotipo sono
        /// contenute tutte le variabili degli elementi finiti. Il "Label" è formato da tali variabili concatenate
        /// in una stringa, separate da '_'.
        /// </summary>
        private string GetChromosomeLabel()
        {
            return this.GetFormattedString(Enum.Separator.None, this.Phenotype);
        }

        /// <summary>
        /// Metodo che estende la capacità di semplice stringa di output della classe <see cref="Chromosome{T}"/>
        /// Il metodo è private.
        /// </summary>
        /// <param name="OutputChromStr">Lista che rappresenta la stringa di output descrittiva del cromosoma</param>
        /// <param name="param">Parametro intero da aggiungere alla lista di output</param>
        private void SetChromosomeStringOutput(List<string> OutputChromStr, int param)
        {
            OutputChromStr.Add(param.ToString());
        }
        /// <summary>
        /// Metodo che estende la capacità di semplice stringa di output della classe <see cref="Chromosome{T}"/>
        /// Il metodo è private.
        /// </summary>
        /// <param name="OutputChromStr">Lista che rappresenta la stringa di output descrittiva del cromosoma</param>
        /// <param name="param">Parametro reale da aggiungere alla lista di output</param>
        private void SetChromosomeStringOutput(List<string> OutputChromStr, double param)
        {
            OutputChromStr.Add(param.ToString());
        }
        /// <summary>
        /// Metodo che estende la capacità di semplice stringa di output della classe <see cref="Chromosome{T}"/>
        /// Il metodo è private.
        /// </summary>
        /// <param name="OutputChromStr">Lista che rappresenta la stringa di output descrittiva del cromosoma</param>
        /// <param name="param">Parametro stringa da aggiungere alla lista di output</param>
        private void SetChromosomeStringOutput(List<string> OutputChromStr, string param)
        {
            OutputChromStr.Add(param);
        }
        #endregion
        #endregion

        #region Formatted
        #region Single column load
        /// <summary>
        /// method for getting an object converted in a string formatted as a descriptor of the phenotype of the chromo
        /// </summary>
        /// <param name="separator">method of enumeration of colum-splitter</param>
        /// <returns>Formatted string without columns descriptor</returns>
        private string GetFormattedString(Enum.Separator separator)
        {
            string FormattedStr = "";
            switch (separator)
            {
                case GarneBex.Enum.Separator.CommaSeparated:
                    FormattedStr = this.ID.ToString() + "," + this.Label + ",";
                    break;
                case GarneBex.Enum.Separator.TabSeparated:
                    FormattedStr = this.ID.ToString() + "\t" + this.Label + "\t";
                    break;
                case GarneBex.Enum.Separator.None:
                    string message = "La richiesta di separatore nullo per questo tipo di metodo" +
                                     "risulta essere incompatibile, provare con altro separatore o cambiare " +
                                     "tipologia di parametri inseriti nel sovraccarico del metodo stesso.";
                    throw new Exception.SolnoLorException(Enum.ErrIDException.IncompatibleRequest, "Chromosome",
                                                      "GetFormattedString", message);
            }
            return FormattedStr;
        }

        /// <summary>
        /// Overload of method for getting an object converted in a string formatted as a descriptor of the phenotype of the chromo
        /// </summary>
        /// <param name="separator">method of enumeration of colum-splitter</param>
        /// <param name="OutputChromStr">List of acquiring substring generate during the method</param>
        /// <returns>Formatted string without columns descriptor</returns>
        private string GetFormattedString(Enum.Separator separator, List<string> OutputChromStr)
        {
            string FormattedStr = ""; //initializing empty string
            string ChromID = this.ID.ToString(); //Chromosome ID 
            string ChromLabel = this.Label; //Chromosome Label
            switch (separator)
            {
                case GarneBex.Enum.Separator.CommaSeparated:
                    FormattedStr = ChromID + "," + ChromLabel + ",";
                    break;
                case GarneBex.Enum.Separator.TabSeparated:
                    FormattedStr = ChromID + "\t" + ChromLabel + "\t";
                    break;
                case GarneBex.Enum.Separator.None:
                    string message = "La richiesta di separatore nullo per questo tipo di metodo" +
                                     "risulta essere incompatibile, provare con altro separatore o cambiare " +
                                     "tipologia di parametri inseriti nel sovraccarico del metodo stesso.";
                    throw new Exception.SolnoLorException(Enum.ErrIDException.IncompatibleRequest, "Chromosome",
                                                      "GetFormattedString", message);
            }
            //Generating super string.
            OutputChromStr.Add(ChromID);
            OutputChromStr.Add(ChromLabel);

            //empty string is removed to the stack.
            ChromID = "";
            ChromLabel = "";

            return FormattedStr;
        }

        /// <summary>
        /// Method for getting an object converted in a string formatted as a descriptor of the phenotype of the chromo
        /// </summary>
        /// <param name="separator">method of enumeration of colum-splitter</param>
        /// <param name="ListObj">List of object to convert in string</param>
        /// <returns>Formatted string withoput columns descriptor</returns>
        private string GetFormattedString(Enum.Separator separator, List<T> ListObj)
        {
            string FormattedStr = "";
            switch (separator)
            {
                case GarneBex.Enum.Separator.CommaSeparated:
                    foreach (T item in ListObj)
                    {
                        FormattedStr = FormattedStr + item.ToString() + ",";
                    }
                    FormattedStr.TrimEnd(',');
                    break;
                case GarneBex.Enum.Separator.TabSeparated:
                    foreach (T item in ListObj)
                    {
                        FormattedStr = FormattedStr + item.ToString() + "\t";
                    }
                    FormattedStr.TrimEnd();
                    break;
                case GarneBex.Enum.Separator.None:
                    // the genes are joined by '_', so that distinct phenotypes give distinct labels
                    foreach (T item in ListObj)
                    {
                        FormattedStr = FormattedStr + item.ToString() + "_";
                    }
                    FormattedStr = FormattedStr.TrimEnd('_');
                    break;
            }
            return FormattedStr;
        }

        /// <summary>
        /// Overload method for getting an object converted in a string formatted as a descriptor of the phenotype of the chromo
        /// </summary>
        /// <param name="separator">method of enumeration of colum-splitter</param>
        /// <param name="ListObj">List of object to convert in string</param>
        /// <param name="OutputChromStr">List of acquiring substring generate during the method</param>
        /// <returns>Formatted string without columns descriptor</returns>
        private string GetFormattedString(Enum.Separator separator, List<T> ListObj, List<string> OutputChromStr)
        {
            string FormattedStr = ""; //initializing empty string
            string TMPStr = ""; //initializing empty temporary string.
            switch (separator)
            {
                case GarneBex.Enum.Separator.CommaSeparated:
                    foreach (T item in ListObj)
                    {
                        TMPStr = item.ToString();
                        FormattedStr = FormattedStr + TMPStr + ",";
                        OutputChromStr.Add(TMPStr);
                        //"psuliamo" il TMPStr.
                        TMPStr = "";
                    }
                    FormattedStr.TrimEnd(',');
                    break;
                case GarneBex.Enum.Separator.TabSeparated:
                    foreach (T item in ListObj)
                    {
                        TMPStr = item.ToString();
                        FormattedStr = FormattedStr + TMPStr + "\t";
                        OutputChromStr.Add(TMPStr);
                        TMPStr = "";
                    }
                    FormattedStr.TrimEnd();
                    break;
                case GarneBex.Enum.Separator.None:
                    string message = "La richiesta di separatore nullo per questo tipo di metodo" +
                                 "risulta essere incompatibile, provare con altro separatore o cambiare " +
                                 "tipologia di parametri inseriti nel sovraccarico del metodo stesso.";
                    throw new Exception.SolnoLorException(Enum.ErrIDException.IncompatibleRequest, "Chromosome",
                                                      "GetFormattedString", message);
            }

            return FormattedStr;
        }

        /// <summary>
        /// method for getting an object converted in a string formatted as a descriptor of the phenotype of the chromo
        /// </summary>
        /// <param name="separator">method of enumeration of colum-splitter</param>
        /// <param name="ListObj">List of object to convert in string</param>
        /// <returns>Formatted string without columns descriptor</returns>
        private string GetFormattedString(Enum.Separator separator, List<double> ListObj)
        {
            string FormattedStr = "";
            switch (separator)
            {
                case GarneBex.Enum.Separator.CommaSeparated:
                    foreach (double item in ListObj)
                    {
                        FormattedStr = FormattedStr + item.ToString() + ",";
                    }
                    FormattedStr.TrimEnd(',');
                    break;
                case GarneBex.Enum.Separator.TabSeparated:
                    foreach (double item in ListObj)
                    {
                        FormattedStr = FormattedStr + item.ToString() + "\t";
                    }
                    FormattedStr.TrimEnd();
                    break;
                case GarneBex.Enum.Separator.None:
                    foreach (double item in ListObj)
                    {
                        FormattedStr += item.ToString();
                    }
                    break;
            }
            return FormattedStr;
        }

        /// <summary>
        /// Overload method for getting an object converted in a string formatted as a descriptor of the phenotype of the chromo
        /// </summary>
        /// <param name="separator">method of enumeration of colum-splitter</param>
        /// <param name="ListObj">List of object to convert in string</param>
        /// <param name="OutputChromStr">List of acquiring substring generate during the method</param>
        /// <returns>Formatted string without columns descriptor</returns>
        private string GetFormattedString(Enum.Separator separator, List<double> ListObj, List<string> OutputChromStr)
        {
            string FormattedStr = ""; //initializing empty string
            string TMPStr = ""; //initializing empty temporary string.
            switch (separator)
            {
                case GarneBex.Enum.Separator.CommaSeparated:
                    foreach (double item in ListObj)
                    {
                        TMPStr = item.ToString();
                        FormattedStr = FormattedStr + TMPStr + ",";
                        OutputChromStr.Add(TMPStr);
                        //"psuliamo" il TMPStr.
                        TMPStr = "";
                    }
                    FormattedStr.TrimEnd(',');
                    break;
                case GarneBex.Enum.Separator.TabSeparated:
                    foreach (double item in ListObj)
                    {
                        TMPStr = item.ToString();
                        FormattedStr = FormattedStr + TMPStr + "\t";
                        OutputChromStr.Add(TMPStr);
                        TMPStr = "";
                    }
                    FormattedStr.TrimEnd();
                    break;
                case GarneBex.Enum.Separator.None:
                    string message = "La richiesta di separatore nullo per questo tipo di metodo" +
                                 "risulta essere incompatibile, provare con altro separatore o cambiare " +
                                 "tipologia di parametri inseriti nel sovraccarico del metodo stesso.";
                    throw new Exception.SolnoLorException(Enum.ErrIDException.IncompatibleRequest, "Chromosome",
                                                      "GetFormattedString", message);
            }

            return FormattedStr;
        }
        #endregion
        #endregion

        #region Extra methods
        /// <summary>
        /// Method which specifies how to copy the chromosome.
        /// Using this method of cloning that the copy is deep, it creates  a new
        /// instance of <see cref="Chromosome{T}"/>
        /// </summary>
        /// <returns>A new instance of <see cref="Chromosome{T}"/> that is a perfect copy of current.</returns>
        public object Clone()
        {
            Chromosome<T> clone = new Chromosome<T>(this);
            return clone;
        }
        #endregion

        # region Validation Methods

        /// <summary>
        /// Validazione di un cromosoma per verificare il suo non annullamento (<i>null</i>)
        /// </summary>
        /// <param name="chromosome">cromosoma da validare</param>
        /// <param name="message">messaggio di validazione riportato in caso di cromosoma non valido</param>
        /// <returns>valore booleano TRUE in caso di cromosoma valido</returns>
        public static bool ValidateChromosome(IChromosome<T> chromosome, ref string message)
        {
            if (chromosome == null)
            {
                message = "Il cromosoma non può essere nullo (null)";
                return false;
            }

            if (!ValidateFenotype(chromosome.Phenotype, ref message))
                return false;

            return true;
        }

        /// <summary>
        /// Validazione del fenotipo
        /// </summary>
        /// <param name="phenotype">fenotipo da validare</param>
        /// <param name="message">messaggio di validazione riportato in caso di fenotipo non valido</param>
        /// <returns>valore booleano TRUE in caso di fenotipo valido</returns>
        public static bool ValidateFenotype(List<T> phenotype, ref string message)
        {
            if (phenotype == null)
            {
                message = "La lista costituente il fenotipo non può essere nulla.";
                return false;
            }

            if (phenotype.Count == 0)
            {
                message = "La lista costituente il fenotipo deve contenere almeno un gene.";
                return false;
            }

            return true;
        }

        # endregion
    }
}
