using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.SolnoLorCollections;
using Utilities;
using GarneBex;
using GarneBex.DOE;
using GarneBex.GUI;
using GarneBex.Serialize;
using GarneBex.Interface;

namespace GarneBex.EvoCOM_improved
{
    /// <summary>
    /// This class acquire configurations from Database of previous DOE with specific objective function
    /// and it is capable to send to advanced hybrid DOE process or stop algorithm
    /// </summary>
    [Serializable()]
    public sealed class UserIntDOE : DOE.DOEAlgorithm<int>
    {
        private Population<int> initialPopulation;

        private DOEAlgorithm<int> extraDOE;
        public DOEAlgorithm<int> ExtraDOE 
        {
            get { return extraDOE; }
        }

        public Population<int> InitialPopulation
        {
            get { return initialPopulation; }
        }

        public UserIntDOE(DOEAlgorithm<int> DOE) : base(DOE.numberOfExperiments, DOE.generator, DOE.objective)
        {
            this.initialPopulation = new Population<int>();
            this.extraDOE = DOE;
        }


        public override IPopulation<int> Generate(SolnoLorList<IParameter<int>> parameters)
        {
            int NumOfExpFromExtDOE = numberOfExperiments - initialPopulation.Genome.Count;
            if (NumOfExpFromExtDOE > 0)
            {
                int ChromIDCount = initialPopulation.Genome.Count + 1;
                
                ExtraDOE.numberOfExperiments = NumOfExpFromExtDOE;
                IPopulation<int> ExtraDOEPopulation = ExtraDOE.Generate(parameters);
                foreach (IChromosome<int> item in ExtraDOEPopulation.Genome)
                {
                    IChromosome<int> newItem = (IChromosome<int>)item.Clone();
                    newItem.ID = ChromIDCount;
                    newItem.Objectives.Clear();
                    newItem.Constraints.Clear();
                    newItem.Fitness = Double.NaN;
                    ChromIDCount++;
                    initialPopulation.Genome.Add(newItem);
                }
            }

            return initialPopulation;
        }


        //Method not implemented from this version of DOE class
        #region Not Implemented

        #region Fitness
        public override double CalculateFitness(IChromosome<int> chromosome)
        {
            double returnValue = Double.NaN; //almost reduntant.
            return returnValue;
        }
        #endregion

        #endregion

        # region CSV-TXT-RTF DOE Population Construction

        /// <summary>
        /// This method gets last population from FILE or DB
        /// </summary>
        /// <param name="OldCatalog">Catalog of file to get</param>
        /// <param name="NumOfExperimentsFromList">Number of configuration to retrieve from Database</param>
        public void AcquireBestPopulation(ChromCatalog<int> OldCatalog, int NumOfExperimentsFromList)
        {
            // sorting the good for users.
            OldCatalog.Sort(new Comparison<Chromosome<int>>(this.SortbyFitness));
            // creating controll list that permit to avoid the double check on chromosome
            List<Chromosome<int>> FitnessChromCheker = new List<Chromosome<int>>();
            int tmpMaxNumber = Math.Min(NumOfExperimentsFromList, this.numberOfExperiments);
            int IDCount = 1; //IDCount is the number of chromosome that was load to see if is different from the default

            foreach (Chromosome<int> item in OldCatalog)
            {
                Chromosome<int> newItem = (Chromosome<int>)item.Clone();
                if (!newItem.IsAlreadyProcessed(newItem, FitnessChromCheker)) //if is not equal > 0
                {
                    newItem.ID = IDCount;
                    newItem.Objectives.Clear();
                    newItem.Constraints.Clear();
                    newItem.Fitness = Double.NaN;
                    IDCount++;
                    this.initialPopulation.Genome.Add(newItem);
                    FitnessChromCheker.Add(newItem);
                }
                if (initialPopulation.Genome.Count == tmpMaxNumber) break;
            }
        }

        /// <summary>
        /// This method if is necessary replace standard DOE to End algorithm than it acquire this object
        /// that have enough information to accomplish.
        /// </summary>
        /// <param name="DOEAlg"></param>
        public void AcquireExtraDOEAlgorithm(DOEAlgorithm<int> DOEAlg)
        {
            this.extraDOE = DOEAlg;
        }

        /// <summary>
        /// method that allow to compare algorithm
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int SortbyFitness(Chromosome<int> x, Chromosome<int> y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null) return 1;

                int retval = objective == EvolutionObjective.Maximize ? y.Fitness.CompareTo(x.Fitness) : x.Fitness.CompareTo(y.Fitness);
                
                if (retval != 0)
                    return retval;

                return 0;
            }
        }
        #endregion

        #region CSV-TXT-RTF (Input or Output) DOE Population Construction
        /// <summary>
        /// Method tha allow to reconstruct DOE using input or output file generated from EVOCOM
        /// </summary>
        /// <param name="variables">List that contains all variable defined by users</param>
        /// <param name="FilePath">Absolute path of file that contains DOE population to import</param>
        /// <returns></returns>
        public int AcquireDOEFromFile(SolnoLorList<IParameter<int>> variables, string FilePath)
        {
            this.initialPopulation = new Population<int>();
            // acquire in_out class instance.
            In_Out ImporterTable = new In_Out();

            // the reading method is write on In-Out_Sr1 project and allow to see table by list/dictionary, where the dictionary
            // use a special human readable entry key, that is the name of column.........
            List<Dictionary<string, string>> dictionaryTable = ImporterTable.ImportTable(FilePath);


            int ConstantCounter = 0;
            // the reading of some table require to known where is the variable, this "Counter"
            // count the number of constant.
            foreach (IParameter<int> item in variables)
            {
                if (item.IsItVariable == false)
                {
                    ConstantCounter += 1;
                }
            }
            int ChromCountID = 1;
            foreach (Dictionary<string, string> item in dictionaryTable)
            {
                Chromosome<int> FirstChrom = new Chromosome<int>();

                FirstChrom.ID = ChromCountID;
                FirstChrom.Label = item["Label"];

                try
                {
                    foreach (Parameter<int> var in variables)
                    {
                        FirstChrom.Phenotype.Add(Convert.ToInt32(item[var.Label]));
                    }
                    this.initialPopulation.Genome.Add(FirstChrom);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine("Impossibile importare popolazione");
                    Console.WriteLine(e.ToString());
                    return -1;
                }
                ChromCountID += 1;
            }
            return 0;
        }

        /// <summary>
        /// This method allow to export after a finish DOE throw EVOCOM to any file human readable and human writable
        /// </summary>
        /// <param name="PopulationToExport">Population generated by EVOCOM</param>
        /// <param name="ProjPars">Project Parameters read as input</param>
        /// <param name="path">FULl URL of path created by GUI or just file name</param>
        /// <exception cref="GarneBex.Exception.SolnoLorException">Throw an exception if a row can't be written</exception>
        public static void ExportPopulationAsDOE(Population<int> PopulationToExport, ProjectParameter<int> ProjPars, string path)
        {
            ProjPars.OutputFilePath = path;
            foreach (Chromosome<int> item in PopulationToExport.Genome)
            {
                item.SetChromosomeName(item.ID);

                bool bWriteFile = false;
                // scrittura file output tramite serializzatore.
                bWriteFile = Serializer<int>.WriteFile(ProjPars, item);
                if (bWriteFile == false)
                    throw new GarneBex.Exception.SolnoLorException(Enum.ErrIDException.Generic, "UserIntDOE", "ExportPopulationAsDOE",
                        "Impossibile scrivere il file " + path + ".txt");
            }
        }

        #endregion
    }
}
