/*
 * Turns catalogs of evaluated chromosomes into XML and back, and writes one text row per
 * chromosome under a generated header. Reading passes a string or XmlDocument to a TextReader
 * overload that runs the shared XmlSerializer. Writing serializes to a StringWriter, reloads the
 * text as an XmlDocument, and strips the XML declaration and the xsi/xsd namespace attributes. The
 * static WriteFile overloads build the file name from ProjectParameter.OutputFilePath plus .xml or
 * .txt. A chromosome whose ID is 1 starts the project over by deleting the earlier file, and the
 * text header built at that point is kept in ProjectParameter for later rows.
 */
using System;
using GarneBex;
using GarneBex.Exception;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GarneBex.Enum;
using GarneBex.Interface;
using System.Collections.Generic;
using GarneBex.GUI;

namespace GarneBex.Serialize
{
	/// <summary>
	/// Summary description for Serializer.
	/// </summary>
	public class Serializer<T>
	{
		/// <summary>
		/// Shared XmlSerializer for ChromCatalog&lt;T&gt;. Deserialize uses it as built, while the
		/// catalog's WriterSerialize replaces it with a fresh one for the same type; a single
		/// chromosome gets a serializer of its own type.
		/// </summary>
		protected internal XmlSerializer xmlSerializer = null;
		protected internal Type type = null;

		public Serializer()
		{
			this.type = typeof(ChromCatalog<T>);
			this.xmlSerializer = new XmlSerializer(this.type);
		}

		public ChromCatalog<T> Deserialize(string xml)
		{
			TextReader reader = new StringReader(xml);
			return this.Deserialize(reader);
		}

		public ChromCatalog<T> Deserialize(XmlDocument doc)
		{
			TextReader reader = new StringReader(doc.OuterXml);
			return this.Deserialize(reader);
		}

		/// <summary>
		/// Both other Deserialize overloads end here. The reader is closed before returning, so a
		/// reader passed in by the caller can't be reused afterwards, and content whose root isn't
		/// ChromCatalog makes XmlSerializer throw.
		/// </summary>
		public ChromCatalog<T> Deserialize(TextReader reader)
		{
			ChromCatalog<T> cat = (ChromCatalog<T>)this.xmlSerializer.Deserialize(reader);
			reader.Close();
			return cat;
		}

		/// <summary>
		/// Serializes to text and reloads it with PreserveWhitespace, so the serializer's
		/// indentation survives as whitespace nodes. Clean then strips the declaration and
		/// namespace attributes, so the returned document has no XmlDeclaration node.
		/// </summary>
		public XmlDocument Serialize(ChromCatalog<T> chromCatalog)
		{
			string xml = this.StringSerialize(chromCatalog);
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.LoadXml(xml);
			doc = this.Clean(doc);
			return doc;
		}

		/// <summary>
		/// Same string, reload and Clean steps as the catalog overload, applied to a single
		/// chromosome.
		/// </summary>
		public XmlDocument Serialize(IChromosome<T> Config)
		{
			string xml = this.StringSerialize(Config);
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.LoadXml(xml);
			doc = this.Clean(doc);
			return doc;
		}

		/// <summary>
		/// ToString on the StringWriter returned by WriterSerialize gives the whole XML text,
		/// including the declaration that Clean later removes.
		/// </summary>
		private string StringSerialize(ChromCatalog<T> chromCatalog)
		{
		    TextWriter writer = this.WriterSerialize(chromCatalog);
			string xml = writer.ToString();
			writer.Close();
			return xml;
		}

		private string StringSerialize(IChromosome<T> Config)
		{
			TextWriter writer = this.WriterSerialize(Config);
			string xml = writer.ToString();
			writer.Close();
			return xml;
		}

		private TextWriter WriterSerialize(ChromCatalog<T> chromCatalog)
		{
			this.xmlSerializer = new XmlSerializer(this.type);
			TextWriter writer = new StringWriter();
			this.xmlSerializer.Serialize(writer, chromCatalog);
			writer.Flush();
			return writer;

		}
		private TextWriter WriterSerialize(IChromosome<T> Config)
		{
			TextWriter writer = new StringWriter();
			new XmlSerializer(Config.GetType()).Serialize(writer, Config);
			writer.Flush();
			return writer;

		}

		/// <summary>
		/// Relies on the first child being the XML declaration written by XmlSerializer, and
		/// removes whichever node is first. Because whitespace is preserved, other nodes can come
		/// before the root, so the loop looks for the first element; if there is none, root stays
		/// the node that is now first.
		/// </summary>
		private XmlDocument Clean(XmlDocument doc)
		{
			doc.RemoveChild(doc.FirstChild); // elimina header
			XmlNode root = doc.FirstChild;
			foreach(XmlNode node in doc.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					root = node;
					break;
				}
			}
			// Removes only the xmlns:xsd and xmlns:xsi declarations on the root; each one is
			// optional, and a missing one is skipped.
			if (root.Attributes != null) 
			{
				XmlAttribute attr = null;
				attr = root.Attributes["xmlns:xsd"];
				if (attr != null) 
				{
					root.Attributes.Remove(attr);
				}
				attr = root.Attributes["xmlns:xsi"];
				if (attr != null) 
				{
					root.Attributes.Remove(attr);
				}
			}
			return doc;
		}

		#region Solnolor metodi statici

		/// <summary>
		/// Intero catalogo di C
		/// </summary>
		/// <param name="file">
		/// Path+nome+estensione di C
		/// </param>
		/// <returns></returns>
		public static ChromCatalog<T> ReadFile(string file)
		{
			// Loads the whole file as one string and deserializes it. Only a SolnoLorException is
			// caught, and it is rethrown with the Generic code and the same message; file and XML
			// errors propagate unchanged.
			Serializer<T> serializer = new Serializer<T>();

			try
			{
				string xml = string.Empty;
				using(System.IO.StreamReader reader = new System.IO.StreamReader(file))
				{
					xml = reader.ReadToEnd();					
					reader.Close();
				}
				return serializer.Deserialize(xml);
			} 
			catch (SolnoLorException e) 
			{
				throw new SolnoLorException(ErrIDException.Generic,
					"Serializer", "ReadFile", e.Message);
			}
		}

		/// <summary>
		/// Scrivo sul file il catalogo di tutti i C finora generati.
		/// Config viene aggiunto al catalogo e il file ri'scritto.
		/// </summary>
		/// <param name="file"></param>
		/// <param name="config"></param>
		/// <param name="Config"></param>
		/// <returns></returns>
		public static bool WriteFile(string file, ChromCatalog<T> config, IChromosome<T> Config)
		{
			// Config is wrapped in a new Chromosome<T> and added to the caller's catalog before
			// the try, so the catalog keeps the entry even if writing fails. The file is opened
			// with append false, so it is overwritten with the cleaned XML. Returns true whenever
			// it returns normally; failures surface as exceptions.
			bool Riuscito = false;

			// costruisco un catalogo ad ogni chiamata
			config.Add(new Chromosome<T>(Config)); 

			Serializer<T> serializer = new Serializer<T>();

			try
			{
				string xml = serializer.Serialize(config).OuterXml;
				System.IO.StreamWriter writer;
				using(writer = new System.IO.StreamWriter(file, false))
				{
					writer.Write(xml);
					writer.Flush();
					writer.Close();
				}
				Riuscito = true;
			} 
			catch (SolnoLorException e) 
			{
				throw new SolnoLorException(ErrIDException.Generic,
					"Serializer", "WriteFile", e.Message);
			}

			return Riuscito;
		}

		/// <summary>
		/// Scrivo sul file il catalogo di tutti i C finora generati + il C corrente
		/// </summary>
		/// <param name="ProjParam"></param>
		/// <param name="config"></param>
		/// <param name="Config"></param>
		/// <returns></returns>
		public static bool WriteFile(ProjectParameter<T> ProjParam, ChromCatalog<T> config, IChromosome<T> Config)
		{
			// Writes to OutputFilePath plus .xml after adding Config to the catalog. ID 1 marks
			// the first chromosome of a run: the earlier file is deleted, and the catalog is
			// written by a separate XmlSerializer without Clean, so that file keeps its
			// declaration and xsi/xsd attributes. Other IDs rewrite the file with the cleaned
			// catalog text.
			bool Riuscito = false;

			FileInfo fi = new FileInfo(ProjParam.OutputFilePath + ".xml");

			// aggiungo il singolo C al catalogo
			config.Add(new Chromosome<T>(Config)); 

			Serializer<T> serializer = new Serializer<T>();

			try
			{
				if (Config.ID == 1)
				{
					if (fi.Exists)
					{
						// cancello il file creato in precedenza per questo progetto
						fi.Delete();
					}

					// The file was deleted just before, so the append-mode writer here creates a
					// new file.
					XmlSerializer s = new XmlSerializer(typeof(ChromCatalog<T>));
					using (TextWriter w = new StreamWriter (fi.FullName, true))
					{
						s.Serialize(w, config);
						w.Close();
					}
				}
				else
				{
					string xml = serializer.Serialize(config).OuterXml;
					using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fi.FullName, false))
					{
						writer.Write(xml);
						writer.Flush();
						writer.Close();
					}
				}	// end if (Config.ID == 1)

				Riuscito = true;
			} 
			catch (SolnoLorException e) 
			{
				throw new SolnoLorException(ErrIDException.Generic,
					"Serializer", "WriteFile", e.Message);
			}

			return Riuscito;
		}

		/// <summary>
		/// Scrivo sul file il catalogo di tutti i C finora generati 
		/// cosi' com'è passato
		/// </summary>
		/// <param name="ProjParam"></param>
		/// <param name="config"></param>
		/// <returns></returns>
		public static bool WriteFile(ProjectParameter<T> ProjParam, ChromCatalog<T> config)
		{
			// Writes the catalog as given, without adding anything to it. The old .xml file is
			// deleted first, so the append-mode writer starts an empty file, and the result holds
			// exactly one cleaned catalog.
			bool Riuscito = false;

			FileInfo fi = new FileInfo(ProjParam.OutputFilePath + ".xml");

			Serializer<T> serializer = new Serializer<T>();

			try
			{
				if (fi.Exists)
				{
					// cancello il file creato in precedenza per questo progetto
					fi.Delete();
				}
				string xml = serializer.Serialize(config).OuterXml;
				using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fi.FullName, true))
				{
					writer.Write(xml);
					writer.Flush();
					writer.Close();
				}
				Riuscito = true;
			} 
			catch (SolnoLorException e) 
			{
				throw new SolnoLorException(ErrIDException.Generic,
					"Serializer", "WriteFile", e.Message);
			}
			return Riuscito;
		}


		/// <summary>
		/// Scrive sul file di testo la riga del C corrente;
		/// al primo C ricrea il file e scrive l'header
		/// </summary>
		/// <param name="ProjParam"></param>
		/// <param name="Config"></param>
		/// <returns></returns>
		public static bool WriteFile(ProjectParameter<T> ProjParam, IChromosome<T> Config)
		{
			// Appends one text row for Config to OutputFilePath plus .txt. The cast to
			// Chromosome<T> runs before the try, so an IChromosome<T> of another class throws
			// InvalidCastException to the caller.
			bool Riuscito = false;

            ProjParam.SetListViewEventHandler((Chromosome<T>)Config);

			System.IO.FileInfo FI = new FileInfo(ProjParam.OutputFilePath + ".txt");

			// ID 1 starts a new file: the old one is deleted, and the header string is built and
			// stored in ProjParam. This also runs outside the try, so a format without header
			// support throws SolnoLorNotImplementedException to the caller. Rows for other IDs are
			// appended to whatever file already exists.
			if (Config.ID == 1)
			{
				if (FI.Exists)
				{
					// cancello il file creato in precedenza per questo progetto
					FI.Delete();
				}
				// header da passare in caso sia necessaria la scrittura di un header
				ProjParam.HeaderChromosomeString = Serializer<T>.GetChromosomeHeaderString(ProjParam, Config);
			}

			try
			{
				// The writer is closed when the try block is left, a failed write included.
				using System.IO.StreamWriter writer = new System.IO.StreamWriter(FI.FullName, true);
				
				// The header is written only before the first row. SetChromosomeHeaderList runs
				// after GetChromosomeHeaderString has filled the header list.
				if (Config.ID == 1)
				{
					writer.Write(ProjParam.HeaderChromosomeString);
					ProjParam.SetChromosomeHeaderList();
				}
				
				// The row layout comes from ChromosomeStringFormat, the same setting that chose
				// the header's separators.
				writer.Write(Config.ToString(ProjParam.ChromosomeStringFormat));
				
				writer.Flush();
				writer.Close();
				Riuscito = true;
			} 
			catch (System.Exception) 
			{
			}

			// False means opening or writing the file threw; that exception is discarded here,
			// unlike in the XML overloads.
			return Riuscito;
		}


		#region probabilmente metodi obsoleti
		
		/// <summary>
		/// Metodo che genera l'header da scrivere all'interno del file di output
		/// in formato string 
		/// </summary>
		/// <param name="ProjParam"></param>
		/// <param name="Config"></param>
		/// <returns></returns>
		private static string GetChromosomeHeaderString(ProjectParameter<T> ProjParam, IChromosome<T> Config)
		{
			// Builds the header line in this order: labels already in HeaderChromosomeListString,
			// then constraint labels, then objective labels, then the fixed Fitness, Feasable and
			// Time columns, ending with a newline. Example: with list [A, B], constraint C1 and
			// objective O1 in CSConfigurazioneCompleta, the result is "A, B, C1, O1, Fitness,
			// Feasable, Time" plus a newline, and the list becomes [A, B, C1, O1].
			string headerString;
			headerString = "";

			string objString = "";

			string obj;

			switch (ProjParam.ChromosomeStringFormat)
			{
				case StringChromValueFormat.CSConfigurazioneCompleta :

					foreach(string parLabel in ProjParam.HeaderChromosomeListString)
					{
						headerString += parLabel +", ";
					}
					foreach (Constraint par in Config.Constraints)
					{

						string pLabel = par.Label;

						headerString += pLabel +", ";
						ProjParam.HeaderChromosomeListString.Add(pLabel);
					}
					foreach (Objective Obj in Config.Objectives)
					{
						obj = Obj.Label;
						objString += obj + ", ";
						ProjParam.HeaderChromosomeListString.Add(obj);
					}

					headerString += objString;

					//qui scrivo una stringa fissa x la fitness anche se il problema può avere più obiettivi
					headerString += "Fitness, Feasable, Time\n";

					break;

				// Same header as the comma case, except that the three fixed column names are also
				// added to the list, so the list ends with Fitness, Feasable and Time.
				case StringChromValueFormat.CSConfigurazioneCompletaConLV :

					foreach(string parLabel in ProjParam.HeaderChromosomeListString)
					{
						headerString += parLabel +", ";
					}
					foreach (Constraint par in Config.Constraints)
					{

						string pLabel = par.Label;

						headerString += pLabel +", ";
						ProjParam.HeaderChromosomeListString.Add(pLabel);
					}
					foreach (Objective Obj in Config.Objectives)
					{
						obj = Obj.Label;
						objString += obj + ", ";
						ProjParam.HeaderChromosomeListString.Add(obj);
					}

					headerString += objString;

					//qui scrivo una stringa fissa x la fitness anche se il problema può avere più obiettivi
					headerString += "Fitness, Feasable, Time\n";

					ProjParam.HeaderChromosomeListString.Add("Fitness");
					ProjParam.HeaderChromosomeListString.Add("Feasable");
					ProjParam.HeaderChromosomeListString.Add("Time");
					
					break;

				// Tab-separated form. Unlike the comma cases, it leaves HeaderChromosomeListString
				// unchanged; with the example above, the result is A, B, C1, O1, Fitness, Feasable
				// and Time joined by tabs.
				case StringChromValueFormat.TSConfigurazioneCompleta :

					foreach(string parLabel in ProjParam.HeaderChromosomeListString)
					{
						headerString += parLabel +"\t";
					}
					foreach (Constraint par in Config.Constraints)
					{
						headerString += par.Label +"\t";
					}
					foreach (Objective Obj in Config.Objectives)
					{
						headerString += Obj.Label + "\t";
					}

					//qui scrivo una stringa fissa x la fitness anche se il problema puo' avere piu' obiettivi
					headerString += "Fitness\tFeasable\tTime\n";

					break;
				
				// The compact, input, L and LV formats have no header builder and throw.
				case StringChromValueFormat.CSConfigurazioneCompatta :

					throw new SolnoLorNotImplementedException("Serializer","GetChromosomeHeaderString","StringChromValueFormat.CSConfigurazioneCompatta");
				
				
				case StringChromValueFormat.TSConfigurazioneCompatta :
					
					throw new SolnoLorNotImplementedException("Serializer","GetChromosomeHeaderString","StringChromValueFormat.TSConfigurazioneCompatta");
				
				
				case StringChromValueFormat.CSConfigurazioneInput :
					
					throw new SolnoLorNotImplementedException("Serializer","GetChromosomeHeaderString","StringChromValueFormat.CSConfigurazioneInput");
				
				
				case StringChromValueFormat.TSConfigurazioneInput :
					
					throw new SolnoLorNotImplementedException("Serializer","GetChromosomeHeaderString","StringChromValueFormat.TSConfigurazioneInput");
				
				
				case StringChromValueFormat.LConfigurazioneCompleta :
					
					throw new SolnoLorNotImplementedException("Serializer","GetChromosomeHeaderString","StringChromValueFormat.LConfigurazioneCompleta");
				
				
				case StringChromValueFormat.LVConfigurazioneCompleta :
					
					throw new SolnoLorNotImplementedException("Serializer","GetChromosomeHeaderString","StringChromValueFormat.LVConfigurazioneCompleta");
			}
			// LabelInput matches no case, so it returns an empty header.
			return headerString;
		}
		#endregion //metodi probabilmente obsoleti
		#endregion
	}	// end classe di Serialize

	//classe del catalogo
	[Serializable()]
	[XmlRoot("ChromCatalog")]

	public class ChromCatalog<T> : System.Collections.Generic.List<Chromosome<T>>
	{
		/// <summary>
		/// The catalog is itself a List&lt;Chromosome&lt;T&gt;&gt;, so serializing it writes its
		/// entries. XmlRoot fixes the root element name as ChromCatalog, which reading expects
		/// back.
		/// </summary>
		protected internal Chromosome<T> chromosome;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create the catalog when
		/// reading.
		/// </summary>
		public ChromCatalog()
		{
		}
		[XmlArray("Chromosome")]
		[XmlArrayItem("Chromosome")]
		public Chromosome<T> Chromosome
		{
			get{ return chromosome; }
			set{ this.chromosome = value; }
		}
	}	// end classe ChromCatalog

}
