/*
 * Holds a run's settings (output path and file type, timer, random seed, chromosome string format
 * and column header) and relays chromosome log lines to subscribers of PrintOnListView.
 * SetListViewEventHandler hooks a chromosome's StringIsReadyToPrint event to a private handler.
 * That handler rewraps the string in fresh event args and raises PrintOnListView with this object
 * as sender. SetChromosomeHeaderList raises the same event with the header list, which
 * Parameter.Sort fills, so Sort must run first for the viewer to get column names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GarneBex.Serialize;
using GarneBex.Enum;
using GarneBex.Events;

namespace GarneBex.GUI
{
    [Serializable]
    public class ProjectParameter<T>
    {
        /// <summary>
        /// Timer and string format get defaults here; the header list, header string and output
        /// path stay null.
        /// </summary>
        public ProjectParameter()
        {
            Timer = new GarneBex.Serialize.Time();
            this.ChromosomeStringFormat = StringChromValueFormat.CSConfigurazioneCompletaConLV;
        }

        /// <summary>
        /// A copy of a ProjectParameter
        /// </summary>
        /// <param name="clone">ProjeParameter that will be copied</param>
        public ProjectParameter(ProjectParameter<T> clone)
        {
            // The header list is duplicated, while the subscriber delegate is shared by reference.
            // Because delegates are immutable, subscribing to either object afterwards does not
            // affect the other.
            OutputFilePath = clone.OutputFilePath;
            Timer = new Time(clone.Timer);
            this.PrintOnListViewEventHandlerInstance = clone.PrintOnListViewEventHandlerInstance;
            ChromosomeStringFormat = clone.ChromosomeStringFormat;
            OutputFileType = clone.OutputFileType;
            if (clone.HeaderChromosomeListString != null)
            {
                HeaderChromosomeListString = new List<String>(clone.HeaderChromosomeListString);
            }
            HeaderChromosomeString = clone.HeaderChromosomeString;
            RandomSeed = clone.RandomSeed;
        }


        
        /// <summary>
        /// The EventHandle of the event PrintOnListView
        /// </summary>
        /// <param name="sender">The object raising the event</param>
        /// <param name="e">Ovvero la stringa da stampare</param>
        public delegate void PrintOnListViewEventHandler(object sender, ChromosomeLoggerViewerEventArgs e);

        /// <summary>
        /// Backing delegate for PrintOnListView; it is null while nobody subscribes, and both
        /// raising methods check for that.
        /// </summary>
        private PrintOnListViewEventHandler PrintOnListViewEventHandlerInstance;

        #region Event PrintOnListView
        public event PrintOnListViewEventHandler PrintOnListView
        {
            // Synchronized locks on the instance, so concurrent subscriptions and removals on the
            // same object do not overwrite each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { PrintOnListViewEventHandlerInstance += value; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { PrintOnListViewEventHandlerInstance -= value; }
        }
        #endregion

        protected internal string headerChromosomeString;
        [System.Xml.Serialization.XmlElement("HeaderChromosomeString")]
        public string HeaderChromosomeString
        {
            get
            {
                return headerChromosomeString;
            }
            set
            {
                headerChromosomeString = value;
            }
        }

        protected internal int randomSeed;
        [System.Xml.Serialization.XmlElement("RandomSeed")]
        public int RandomSeed
        {
            get
            {
                return randomSeed;
            }
            set
            {
                randomSeed = value;
            }
        }

        protected internal StringChromValueFormat chromValueFormat;
        [System.Xml.Serialization.XmlElement("ChromosomeStringFormat")]
        public StringChromValueFormat ChromosomeStringFormat
        {
            get
            {
                return chromValueFormat;
            }
            set
            {
                chromValueFormat = value;
            }
        }

        protected internal List<String> headerChromosomeListString;
        [System.Xml.Serialization.XmlArray("HeaderChromosomeListString")]
        public List<String> HeaderChromosomeListString
        {
            get
            {
                return headerChromosomeListString;
            }
            set
            {
                headerChromosomeListString = value;
            }
        }

        protected internal string outputFilePath;
        [System.Xml.Serialization.XmlElement("OutputFilePath")]
        public string OutputFilePath
        {
            get
            {
                return outputFilePath;
            }
            set
            {
                outputFilePath = value;
            }
        }

        protected internal Time timer;
        
        [System.Xml.Serialization.XmlElement("Timer")]
        public Time Timer
        {
            get
            {
                return timer;
            }
            set
            {
                timer = value;
            }
        }

        protected internal OutputFileType outputFileType;
        [System.Xml.Serialization.XmlElement("OutputFileType")]
        public OutputFileType OutputFileType
        {
            get
            {
                return outputFileType;
            }
            set
            {
                outputFileType = value;
            }
        }

        /// <summary>
        /// A chromosome is hooked once: a later call for the same chromosome replaces the earlier
        /// subscription, so every string is forwarded once.
        /// </summary>
        public void SetListViewEventHandler(Chromosome<T> ChromObj)
        {
            ChromObj.StringIsReadyToPrint -= new Chromosome<T>.PrintOnListViewEventHandler(ChromObj_StringIsReadyToPrint);
            ChromObj.StringIsReadyToPrint += new Chromosome<T>.PrintOnListViewEventHandler(ChromObj_StringIsReadyToPrint);
        }
        /// <summary>
        /// The sender becomes this ProjectParameter rather than the chromosome, so subscribers see
        /// one source for every chromosome.
        /// </summary>
        private void ChromObj_StringIsReadyToPrint(object sender, ChromosomeLoggerViewerEventArgs e)
        {
            ChromosomeLoggerViewerEventArgs EventArgs = new ChromosomeLoggerViewerEventArgs(e.StringChrom);
            if (PrintOnListViewEventHandlerInstance != null)
            {
                PrintOnListViewEventHandlerInstance(this, EventArgs);
            }
        }

        /// <summary>
        /// Raises nothing when no one has subscribed.
        /// </summary>
        public void SetChromosomeHeaderList()
        {
            ChromosomeLoggerViewerEventArgs tmpEvArgs = new ChromosomeLoggerViewerEventArgs(this.HeaderChromosomeListString);

            if (PrintOnListViewEventHandlerInstance != null)
            {
                PrintOnListViewEventHandlerInstance(this, tmpEvArgs);
            }

        }
    }
}
