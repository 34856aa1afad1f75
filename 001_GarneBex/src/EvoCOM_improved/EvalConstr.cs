/*
 * A constraint whose value comes from evaluating a text expression over named variables. SetValue
 * overwrites the inherited value, which the base factor properties then read in bound mode.
 */
using System;
using System.Collections.Generic;

using GarneBex.Enum;

namespace GarneBex.EvoCOM_improved
{
    [Serializable]
    public class EvalConstr : Constraint
    {
        private string expression;

        public string Expression
        {
            get { return expression; }
        }

        /// <summary>
        /// Starts with value 0 and goes through the bounded base constructor, so minValue and
        /// maxValue are validated before the expression is stored.
        /// </summary>
        public EvalConstr(string label, string expr, double penaltyParameter, double minValue, double maxValue)
            : base(label, 0, minValue, maxValue, ConstraintType.Generic, penaltyParameter)
        {
            this.expression = expr;
        }

        /// <summary>
        /// Implicitly runs the parameterless base constructor first, then overwrites its defaults
        /// with the source's fields and the expression.
        /// </summary>
        public EvalConstr(EvalConstr constraint)
        {
            this.isConstraintRatioValue = constraint.isConstraintRatioValue;
            this.Label = constraint.Label;
            this.MaxValue = constraint.MaxValue;
            if (constraint.MinValue != 0)
            {
                this.MinValue = constraint.MinValue;
            }
            this.Value = constraint.Value;
            this.IsA = constraint.IsA;
            this.PenaltyParameter = constraint.PenaltyParameter;
            this.expression = constraint.expression;
        }

        /// <summary>
        /// Builds a new parser on each call and stores its result for Expression, given the
        /// variable values in Vars.
        /// </summary>
        public void SetValue(Dictionary<string, double> Vars)
        {
            Utilities.MathParser.Parser p = new Utilities.MathParser.Parser();
            value = p.Evaluate(Vars, Expression);
        }
    }
}
