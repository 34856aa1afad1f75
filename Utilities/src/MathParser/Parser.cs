/*
 * Evaluates the expressions that GarneBex writes for objectives, constraints and derived
 * parameters, given the value of each variable by name. Grammar, lowest precedence first:
 *   expression = term { ('+' | '-') term }
 *   term       = unary { ('*' | '/') unary }
 *   unary      = ('-' | '+') unary | primary [ '^' unary ]     (so -2^2 = -4 and 2^3^2 = 2^9)
 *   primary    = number | name '(' expression { ',' expression } ')' | name | '(' expression ')'
 * A name followed by '(' calls the System.Math method of that name (case ignored) that takes as
 * many doubles as there are arguments; any other name is a key of the variables' dictionary.
 * Numbers are read in the invariant culture. Errors throw a FormatException naming the culprit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Utilities.MathParser
{
    /// <summary>
    /// Analizzatore e valutatore di espressioni matematiche.
    /// </summary>
    [Serializable]
    public class Parser
    {
        /// <summary>
        /// Espressione in corso di valutazione
        /// </summary>
        protected internal string expression;

        /// <summary>
        /// Posizione corrente (a partire da 0) all'interno dell'espressione
        /// </summary>
        protected internal int position;

        /// <summary>
        /// Valori delle variabili, per nome
        /// </summary>
        protected internal Dictionary<string, double> variables;

        /// <summary>
        /// Calcola il valore di un'espressione.
        /// </summary>
        /// <param name="vars">Dizionario tra il nome delle variabili e il loro valore</param>
        /// <param name="expression">Espressione da valutare, ad esempio "2*b*h + sqrt(b)"</param>
        /// <returns>Il valore dell'espressione</returns>
        public double Evaluate(Dictionary<string, double> vars, string expression)
        {
            this.variables = vars;
            this.expression = expression;
            this.position = 0;

            double value = ParseExpression();
            SkipBlanks();
            if (position < expression.Length)
                throw Error("unexpected '" + expression[position] + "'");
            return value;
        }

        private double ParseExpression()
        {
            double value = ParseTerm();
            while (true)
            {
                if (Accept('+')) value += ParseTerm();
                else if (Accept('-')) value -= ParseTerm();
                else return value;
            }
        }

        private double ParseTerm()
        {
            double value = ParseUnary();
            while (true)
            {
                if (Accept('*')) value *= ParseUnary();
                else if (Accept('/')) value /= ParseUnary();
                else return value;
            }
        }

        private double ParseUnary()
        {
            if (Accept('-')) return -ParseUnary();
            if (Accept('+')) return ParseUnary();

            double value = ParsePrimary();
            if (Accept('^')) return Math.Pow(value, ParseUnary());
            return value;
        }

        private double ParsePrimary()
        {
            if (Accept('('))
            {
                double inner = ParseExpression();
                Expect(')');
                return inner;
            }

            int start = position;
            if (position < expression.Length && (char.IsDigit(expression[position]) || expression[position] == '.'))
            {
                while (position < expression.Length && (char.IsDigit(expression[position]) || expression[position] == '.'))
                    position++;
                // Optional exponent, as in 1.5e-3.
                if (position + 1 < expression.Length && char.ToLowerInvariant(expression[position]) == 'e' &&
                    (char.IsDigit(expression[position + 1]) || expression[position + 1] == '-' || expression[position + 1] == '+'))
                {
                    position += 2;
                    while (position < expression.Length && char.IsDigit(expression[position]))
                        position++;
                }
                string number = expression.Substring(start, position - start);
                double value;
                if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    throw Error("malformed number '" + number + "'");
                return value;
            }

            while (position < expression.Length && (char.IsLetterOrDigit(expression[position]) || expression[position] == '_'))
                position++;
            if (position == start)
                throw Error(position < expression.Length ? "unexpected '" + expression[position] + "'" : "unexpected end");

            string name = expression.Substring(start, position - start);
            if (Accept('('))
            {
                List<object> arguments = new List<object>();
                do
                {
                    arguments.Add(ParseExpression());
                } while (Accept(','));
                Expect(')');
                return CallMath(name, arguments.ToArray());
            }

            double variable;
            if (!variables.TryGetValue(name, out variable))
                throw Error("unknown variable '" + name + "'");
            return variable;
        }

        /// <summary>
        /// Calls the System.Math method named name that takes only doubles, as many as given.
        /// </summary>
        private double CallMath(string name, object[] arguments)
        {
            foreach (MethodInfo method in typeof(Math).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (string.Equals(method.Name, name, StringComparison.OrdinalIgnoreCase) &&
                    method.ReturnType == typeof(double) && parameters.Length == arguments.Length &&
                    parameters.All(p => p.ParameterType == typeof(double)))
                    return (double)method.Invoke(null, arguments);
            }
            throw Error("unknown function '" + name + "' with " + arguments.Length + " argument(s)");
        }

        private void SkipBlanks()
        {
            while (position < expression.Length && char.IsWhiteSpace(expression[position]))
                position++;
        }

        private bool Accept(char symbol)
        {
            SkipBlanks();
            if (position < expression.Length && expression[position] == symbol)
            {
                position++;
                return true;
            }
            return false;
        }

        private void Expect(char symbol)
        {
            if (!Accept(symbol))
                throw Error("'" + symbol + "' expected");
        }

        private FormatException Error(string what)
        {
            return new FormatException("Expression \"" + expression + "\": " + what + " at position " + (position + 1) + ".");
        }
    }
}
