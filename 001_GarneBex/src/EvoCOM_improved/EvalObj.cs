using System;
using System.Collections.Generic;
using Utilities.MathParser;
using GarneBex.Exception;
using GarneBex.Enum;
using GarneBex.Interface;

namespace GarneBex.EvoCOM_improved
{
    [Serializable]
    public class EvalObj : Objective
    {
        #region Fields
        private EvolutionObjective typeOfobj;
        private string expression;
        #endregion

        #region Properties
        /// <summary>
        /// Define the aim of evolution
        /// </summary>
        public EvolutionObjective TypeOfObj 
        {
            get { return typeOfobj; }
        }
        /// <summary>
        /// Expression of the objective function.
        /// </summary>
        public string Expression
        {
            get { return expression;}
        }
        #endregion

        #region Constructors
        public EvalObj(string ObjLabel, string expr, EvolutionObjective type)
            :base(ObjLabel)
        {
            typeOfobj = type;
            expression = expr;
        }
        public EvalObj(EvalObj Obj)
        {
            Label = Obj.Label;
            Value = Obj.Value;
            typeOfobj = Obj.TypeOfObj;
            expression = Obj.Expression;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Calculates the value of the function
        /// </summary>
        /// <param name="Vars">Dictionary between variables and his values</param>
        public void SetValue(Dictionary<string, double> Vars)
        {
            Parser par;
            par = new Parser();
            value = par.Evaluate(Vars, Expression); //sets the values.
        }
        #endregion
    }
}
