/*
 * Describes one configuration parameter with discrete values. It is either a constant, whose
 * single value is both bounds, or a variable given by a lower bound, a step and a count of
 * elements. The Values setter rejects null or empty lists, and every copying path except Clone
 * goes through that setter. Sort reorders a parameter list so constants come first, renumbers IDs
 * from 1 and writes the matching column header into the ProjectParameter. SetChromosomeHeaderList
 * later sends that header to the log viewer.
 */
using System;
using System.Collections.Generic;
using GarneBex.Enum;
using GarneBex.Interface;
using GarneBex.Exception;
using Utilities.SolnoLorCollections;


namespace GarneBex
{
    [Serializable]
    public class Parameter<T> : IParameter<T>, ICloneable
    {
        /// <summary>
        /// Shallow copy, except that the value list is duplicated, so adding or removing values on
        /// the copy leaves the original intact; when T is a reference type the elements themselves
        /// are shared. The new list goes straight to the field, bypassing the Values setter, so an
        /// empty list is copied without error.
        /// </summary>
        public object Clone()
        {
            Parameter<T> copy = (Parameter<T>)MemberwiseClone();
            if (values != null)
            {
                copy.values = new List<T>(values);
            }
            return copy;
        }
        /// <summary>
        /// Methods used to initialize Parameter's Label to Label
        /// </summary>
        /// <param name="Label">Parameter's name</param>
        public Parameter(string Label)
        {
            // IsItVariable stays false, the bounds and step keep their defaults, and Values starts
            // empty.
            this.Label = Label;
            values = new List<T>();
        }

        /// <summary>
        /// Method used to initialize Parameter's Label to Label, a lower bound,
        /// a step and the number of elements
        /// </summary>
        /// <param name="Label">Parameter's Label</param>
        /// <param name="LowerBound">Lower Range</param>
        /// <param name="Step">The step between two consecutive values</param>
        /// <param name="numberOfParam">The number of block in which the range  must be divide</param>
        public Parameter(string Label, T LowerBound, T Step, int numberOfParam)
        {
            // Only the lower bound, step and element count are recorded; UpperBound keeps its
            // default and Values starts empty.
            this.Label = Label;
            this.IsItVariable = true;
            this.Boundary = BoundaryType.LowerBoundStepAndNOElem;
            this.LowerBound = LowerBound;
            this.Step = Step;
            this.NumberOfElements = numberOfParam;
            values = new List<T>();
        }
        /// <summary>
       /// Method used to initialize Parameter's Label to Label but value isn't variable so upper bound
       /// and lower bound are equals to value
        /// </summary>
       /// <param name="Label">Parameter's Label</param>
       /// <param name="Value">Not changing Value</param>
        public Parameter(string Label, T Value)
        {
            // Step keeps its default. NumberOfElements is 1 and Values already holds the single
            // value, so the list passes ValidateValues.
            this.Label = Label;
            this.IsItVariable = false;
            this.Boundary = BoundaryType.NoBoundary;
            this.LowerBound = Value;
            this.NumberOfElements = 1;
            this.UpperBound = Value;
            values = new List<T>();
            this.Values.Add(Value);
        }

        /// <summary>
        /// Method to created a deep copy of the Parameter
        /// </summary>
        /// <param name="newID">New ID of the new copied Parameter</param>
        /// <param name="clone">The Parameter that will be copied</param>
        public Parameter(int newID, Parameter<T> clone)
        {
            // Differs from the plain copy constructor only in taking the ID from newID. Values is
            // assigned through its setter, so a source with an empty list makes this throw a
            // SolnoLorException; a null list leaves the copy's list null.
            this.Boundary = clone.Boundary;
            this.IsItVariable = clone.IsItVariable;
            this.Label = clone.Label;
            this.LowerBound = clone.LowerBound;
            this.ID = newID;
            this.NumberOfElements = clone.NumberOfElements;
            this.Step = clone.Step;
            this.UpperBound = clone.UpperBound;
            if (clone.Values != null)
            {
                Values = new List<T>(clone.Values);
            }
        }

        /// <summary>
        /// Constructor used to create a copy of Parameter
        /// </summary>
        /// <param name="clone">Parameter who will be cloned</param>
        public Parameter(Parameter<T> clone)
        {
            this.Boundary = clone.Boundary;
            this.IsItVariable = clone.IsItVariable;
            this.Label = clone.Label;
            this.LowerBound = clone.LowerBound;
            this.ID = clone.ID;
            this.NumberOfElements = clone.NumberOfElements;
            this.Step = clone.Step;
            this.UpperBound = clone.UpperBound;
            if (clone.Values != null)
            {
                Values = new List<T>(clone.Values);
            }
        }

        /// <summary>
        /// Arbitrary parameter's id
        /// </summary>
        protected internal int iD;
        [System.Xml.Serialization.XmlElement("ID", IsNullable = false)]
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        /// <summary>
        /// Parameter's Label
        /// </summary>
        protected internal string label;
        [System.Xml.Serialization.XmlElement("Label", IsNullable = false)]
        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        /// <summary>
        /// Parameter's lower bound
        /// </summary>
        protected internal T lowerBound;
        [System.Xml.Serialization.XmlElement("LowerBound", IsNullable = false)]
        public T LowerBound
        {
            get { return lowerBound; }
            set { lowerBound = value; }
        }

        /// <summary>
        /// Parameter's upper bound
        /// </summary>
        protected internal T upperBound;
        [System.Xml.Serialization.XmlElement("UpperBound", IsNullable = false)]
        public T UpperBound
        {
            get { return upperBound; }
            set { upperBound = value; }
        }

        /// <summary>
        /// Step between two consecutive values
        /// </summary>
        protected internal T step;
        [System.Xml.Serialization.XmlElement("Step", IsNullable = false)]
        public T Step
        {
            get { return step; }
            set { step = value; }
        }

        /// <summary>
        /// Parameter boolean indicator.
        /// Used to know if parameter is variable.
        /// </summary>
        protected internal bool isItVariable;
        [System.Xml.Serialization.XmlElement("IsItVariable", IsNullable = false)]
        public bool IsItVariable
        {
            get { return isItVariable; }
            set { isItVariable = value; }
        }

        /// <summary>
        /// Indicator of the Boundary Type of the Parameter
        /// </summary>
        protected internal BoundaryType boundaryType;
        [System.Xml.Serialization.XmlElement("Boundary", IsNullable = false)]
        public BoundaryType Boundary
        {
            get { return boundaryType; }
            set { boundaryType = value; }
        }

        /// <summary>
        /// This is the list of all values which the Parameter can assumes
        /// </summary>
        protected internal List<T> values;
        /// <summary>
        /// Assigning null or an empty list throws a SolnoLorException carrying the ValidateValues
        /// message. The getter returns the live list, so items can still be removed without that
        /// check.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Values", IsNullable = false)]
        public List<T> Values
        {
            get { return values; }
            set
            {
                String message = String.Empty;
                if (!ValidateValues(value, ref message))
                    throw new SolnoLorException(ErrIDException.Generic, "values", GetType().ToString(), message);

                values = value;
            }
        }

        /// <summary>
        /// Reads and writes the value list directly, with no validation; an index outside the list
        /// throws from List&lt;T&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElement("indice", IsNullable = false)]
        public T this[int index]
        {
            get { return values[index]; }
            set { values[index] = value; }
        }

        /// <summary>
        /// The number of discrete value that the parameters can be assumes
        /// </summary>
        protected internal int numberOfElements;
        [System.Xml.Serialization.XmlElement("NumberOfElements", IsNullable = false)]
        public int NumberOfElements
        {
            get { return numberOfElements; }
            set { numberOfElements = value; }
        }

        /// <summary>
        /// Properly sorts parameters. The constants first, then the variable ones,
        /// and builds the header of the chromosome list.
        /// </summary>
        /// <param name="Parameters">The parameters to sort</param>
        /// <param name="ProjParam">The project parameters that receive the header</param>
        public void Sort(SolnoLorList<IParameter<T>> Parameters, GUI.ProjectParameter<int> ProjParam)
        {
            int i, numOfConstant, index = 0;
            List<string> list = new List<string>();
            Parameter<T> tmp = new Parameter<T>("temp");

            // The header is built in three parts: the fixed columns ID and Label, then each
            // constant's label in its original order, then the labels of whatever sits from
            // position numOfConstant onward after reordering.
            list.Add("ID");
            list.Add("Label");

            index = 0;
            foreach (IParameter<T> parameter in Parameters)
            {
                if (!parameter.IsItVariable)
                {
                    list.Add(parameter.Label);
                    index++;
                }
            }

            numOfConstant = index;


            index = 0;
            i = 0;
            // For each constant slot index, scans from i for the first constant; if it sits away
            // from that slot, replaces it with a copy whose ID is index + 1 and re-adds it through
            // AddAt, else it keeps its place and gets ID index + 1. i is advanced past the variable
            // entries met on the way, so later scans start beyond them.
            while (index < numOfConstant)
            {
                int j = i;
                while (j < Parameters.Count)
                {
                    if (!Parameters[j].IsItVariable)
                    {
                        if (j != index)
                        {
                            tmp = new Parameter<T>(index + 1, (Parameter<T>)Parameters[j]);
                            Parameters.RemoveAt(j);
                            Parameters.AddAt(tmp, index + 1);
                        }
                        Parameters[index].ID = index + 1;
                        break;
                    }
                    else
                    {
                        i++;
                    }
                    j++;
                }
                i++;
                index++;

            }

            // After the loop index equals numOfConstant, so only the remaining entries get IDs
            // here, each set to its 1-based position: with two constants, the first variable
            // becomes ID 3.
            for (i = index; i < Parameters.Count; i++)
            {
                list.Add(Parameters[i].Label);
                Parameters[i].ID = i+1;
            }
            // A copy is stored, so later edits to the local list do not reach the project
            // settings.
            ProjParam.HeaderChromosomeListString = new List<string>(list);
        }

        /// <summary>
        /// Null and empty lists are the only rejections, and the message is written only on
        /// failure.
        /// </summary>
        public static bool ValidateValues(List<T> values, ref string message)
        {
            if (values == null)
            {
                message = "La lista costituente i valori assumibili dal parametro non puà essere nulla.";
                return false;
            }
            else if (values.Count == 0)
            {
                message = "La lista costituente i valori assumibili dal parametro deve contenere almeno un valore.";
                return false;
            }
            else return true;
        }

    }
}
