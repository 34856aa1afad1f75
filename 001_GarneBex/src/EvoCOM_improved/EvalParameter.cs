using System;
using System.Collections.Generic;
using Utilities.MathParser;
using GarneBex.Exception;
using GarneBex.Enum;
using GarneBex.Interface;

namespace GarneBex.EvoCOM_improved
{
    [Serializable]
    public class EvalParameter
    {
        #region Fields
        private string label;
        private string expression;
        private double value;
        #endregion

        #region Properties
        /// <summary>
        /// Name of the parameter.
        /// </summary>
        public string Label
        {
            get { return label; }
        }
        /// <summary>
        /// Expression of the constraint
        /// </summary>
        public string Expression
        {
            get { return expression; }
        }
        /// <summary>
        /// Value of the constraint function.
        /// </summary>
        public double Value
        {
            get { return value; }
        }
        #endregion
        #region Constructors
        //Constructor
        public EvalParameter(string Label, string expr)
        {
            this.label = Label;
            this.expression = expr;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Valorization function of the parameter
        /// </summary>
        /// <param name="Vars"> Dictionary between variables and his values</param>
        public void SetValue(Dictionary<string, double> Vars)
        {
            Parser par;
            par = new Parser();
            value = par.Evaluate(Vars, Expression);//Set valore
        }
        #endregion
    }
}
