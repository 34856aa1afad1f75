using System;
using System.Collections.Generic;
using System.Linq;

using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

namespace GarneBex
{
    #region Objective
    [Serializable]
    public class Objective:IObjective
    {
        #region Fileds
        protected internal string label;
        protected internal double value;
        #endregion

        #region Constructors
        //Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public Objective()
        {
            label = null;
            value = double.NaN;
        }
        /// <summary>
        /// Initialize a new objective and set its name.
        /// </summary>
        /// <param name="ObjLabel">Objective name</param>
        public Objective(string ObjLabel)
        {
            Label = ObjLabel;
            Value = double.NaN;
        }
        /// <summary>
        /// Initialize a new objective setting its label and its values.
        /// </summary>
        /// <param name="ObjLabel">Objective name.</param>
        /// <param name="ObjValue">Objective value</param>
        public Objective(string ObjLabel, double ObjValue)
        {
            Label = ObjLabel;
            Value = ObjValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Objective name
        /// </summary>
        /// <exception cref="GarneBex.Exception.SolnoLorException">Throw an exception if
        /// label is null or blank.</exception>
        public string Label
        {
            get { return label; }
            set
            {
                try
                {
                    label = value;
                }
                catch (SolnoLorException e)
                {
                    throw new SolnoLorException(ErrIDException.Generic, "Objective", "Label", e.Message);
                }
            }
        }
        /// <summary>
        /// Value of the objective function.
        /// </summary>
        public double Value
        {
            get { return value; }
            set { this.value = value; }
        }
        #endregion

        #region Methods
        //Il metodo può essere usato per la sommatoria degli obbiettivi normali da voi la Classe Evaluate o viceversa.
        /// <summary>
        /// This method sets calculates the value of an objective from its components.
        /// </summary>
        /// <param name="Parametri">List of the values of the components</param>
        /// <param name="Equazione">Type of combination between the components.</param>
        public void SetValue(List<object> Parametri, EquationType Equazione)
        {
            double valore = 0;
            switch (Equazione)
            {
                //Per ogni tipo di equazione esegue la computazione di conseguenza
                case EquationType.Somma:
                    foreach (double comp in Parametri)
                        valore = valore + comp;
                    break;
                case EquationType.Sotrazione:
                    valore = (double)Parametri[0];
                    foreach (double comp in Parametri.GetRange(1, Parametri.Count - 1))
                        valore = valore - comp;
                    break;
                case EquationType.Moltiplicazione:
                    valore = 1;
                    foreach (double comp in Parametri)
                        valore = valore * comp;
                    break;
                case EquationType.Divisione:
                    valore = (double)Parametri[0];
                    foreach (double comp in Parametri.GetRange(1, Parametri.Count - 1))
                        valore = valore / comp;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Equazione");
            }
            Value = valore;
        }
        #endregion
    }
    #endregion
}
