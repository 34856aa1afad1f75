/*
 * Tests the expression evaluator behind EvalObj, EvalConstr and EvalParameter, how Objective
 * combines a list of components, the violation factors of Constraint, and three penalty functions
 * that fold an objective and its constraint factors into one fitness. The expression tests share
 * vars, and the penalty tests build their chromosomes through Evaluated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneBex;
using GarneBex.Enum;
using GarneBex.EvoCOM_improved;
using GarneBex.Penalty;
using Xunit;

namespace Tests
{
    public class EvaluationTests
    {
        /// <summary>
        /// Variable names may contain an underscore and digits, as L_1 does.
        /// </summary>
        private static readonly Dictionary<string, double> vars = new Dictionary<string, double> { { "b", 3 }, { "h", 4 }, { "L_1", 2 } };

        [Fact]
        public void ExpressionsAreEvaluatedFromTheVariables()
        {
            // 3 + 4 * 2^2 / (1 - -1) = 3 + 16 / 2 = 11: the power binds tighter than * and /, and
            // a unary minus may follow a binary one.
            EvalObj obj = new EvalObj("f", "b + h * 2 ^ L_1 / (1 - -1)", EvolutionObjective.Minimize);
            // -sqrt(9 + 16) + max(3, 5) * 2 = -5 + 10 = 5, with 0.5e1 read as 5; this value gives
            // the constraint factor of 0 checked below.
            EvalConstr constr = new EvalConstr("g", "-sqrt(b^2 + h^2) + max(b, 0.5e1) * 2", 1, 0, 10);
            // -2^2 is -4 because the power binds before the unary minus; pow(4, 0.5) = 2 and
            // Abs(-3) = 3, written with a capital letter, give -4 + 2 + 3 = 1.
            EvalParameter parameter = new EvalParameter("p", "-2^2 + pow(h, 0.5) + Abs(-b)");

            obj.SetValue(vars);
            constr.SetValue(vars);
            parameter.SetValue(vars);

            // The third argument compares to 12 decimal places.
            Assert.Equal(11, obj.Value, 12);
            Assert.Equal(5, constr.Value, 12);
            Assert.Equal(1, parameter.Value, 12);
            Assert.Equal(0, constr.ConstraintFactor);
        }

        [Fact]
        public void UnknownNamesAndMalformedExpressionsAreReported()
        {
            // Both an unknown variable and an unknown function are reported with the name quoted
            // in the message.
            FormatException unknown = Assert.Throws<FormatException>(() => new EvalObj("f", "b * w", EvolutionObjective.Minimize).SetValue(vars));
            Assert.Contains("'w'", unknown.Message);
            Assert.Contains("'nosuch'", Assert.Throws<FormatException>(() => new EvalParameter("p", "nosuch(b)").SetValue(vars)).Message);
            // An unclosed parenthesis and two operands with no operator between them both fail.
            Assert.Throws<FormatException>(() => new EvalConstr("g", "(b + h", 1, 0, 10).SetValue(vars));
            Assert.Throws<FormatException>(() => new EvalConstr("g", "b h", 1, 0, 10).SetValue(vars));
        }

        [Fact]
        public void ObjectiveSetValueCombinesItsComponents()
        {
            Objective objective = new Objective("f");
            List<object> components = new List<object> { 2.0, 4.0 };

            // The components combine in list order: 2 + 4 = 6, 2 * 4 = 8, 2 - 4 = -2 and 2 / 4 =
            // 0.5.
            objective.SetValue(components, EquationType.Somma);
            Assert.Equal(6, objective.Value);
            objective.SetValue(components, EquationType.Moltiplicazione);
            Assert.Equal(8, objective.Value);
            objective.SetValue(components, EquationType.Sotrazione);
            Assert.Equal(-2, objective.Value);
            objective.SetValue(components, EquationType.Divisione);
            Assert.Equal(0.5, objective.Value);
            // default(EquationType), the enum's zero value, is expected to throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => objective.SetValue(components, default(EquationType)));
        }

        [Fact]
        public void ConstraintFactorsMeasureTheViolation()
        {
            // A stress ratio of 1.25 gives a factor of 0.25; 15 against a maximum of 10 gives 5 /
            // 10 = 0.5.
            Constraint ratio = new Constraint("r", 1.25, ConstraintType.StressRatio, 1);
            Constraint above = new Constraint("g", 15, 10, ConstraintType.Generic, 1);
            Constraint below = new Constraint("g", 2, 4, 10, ConstraintType.Generic, 1);
            Constraint inside = new Constraint("g", 5, 4, 10, ConstraintType.Generic, 1);

            // ConstraintFactor counts only excess above the maximum and MinConstraintFactor only
            // shortfall below the minimum, so the value 2 under a minimum of 4 shows up only in
            // the second list, and a value inside the bounds in neither.
            Assert.Equal(new[] { 0.25, 0.5, 0, 0 }, new[] { ratio, above, below, inside }.Select(c => c.ConstraintFactor));
            Assert.Equal(new[] { 0.25, 0, 1, 0 }, new[] { ratio, above, below, inside }.Select(c => c.MinConstraintFactor));
            // A minimum of 10 above a maximum of 4 is rejected.
            Assert.Throws<GarneBex.Exception.SolnoLorException>(() => new Constraint("g", 5, 10, 4, ConstraintType.Generic, 1));
        }

        /// <summary>
        /// Fitness is left NaN, so a penalty has to work from the objective and the constraints.
        /// </summary>
        private static Chromosome<int> Evaluated(double objective, params Constraint[] constraints)
        {
            Chromosome<int> chromosome = Build.Chromosome(0, double.NaN, 1);
            chromosome.Objectives.Add(new Objective("f", objective));
            chromosome.Constraints.AddRange(constraints);
            return chromosome;
        }

        [Fact]
        public void PenaltiesRaiseTheFitnessOfViolatedConstraints()
        {
            // Factors 0.5 and 3 with penalty parameters 2 and 0.5: penalty 1 + 4.5.
            Population<int> population = new Population<int>();
            population.Genome.Add(Evaluated(10, new Constraint("a", 1.5, 1, ConstraintType.Generic, 2), new Constraint("b", 4, 1, ConstraintType.Generic, 0.5)));
            population.Genome.Add(Evaluated(10));
            // 65 is 10 + 10 * 5.5; the chromosome without constraints keeps its objective of 10.
            Assert.Equal(65, new StaticalPenalty().Eval(0, population), 12);
            Assert.Equal(10, new StaticalPenalty().Eval(1, population), 12);

            StaticalPenalty2 penalty2 = new StaticalPenalty2(new List<EvalObj> { new EvalObj("f", "b", EvolutionObjective.Minimize) });
            Assert.Equal(65, penalty2.Eval(0, population), 12);
            population[0].Objectives[0].Value = -10;
            // With the objective at -10 the penalty term stays 55, giving -10 + 55 = 45.
            Assert.Equal(45, penalty2.Eval(0, population), 12);

            // Objective -10, one constraint above its maximum with factor 2 against a population
            // maximum of 4, pressure 2: 10 * (1 + (2/4)^2 / 2).
            Population<int> ranked = new Population<int>();
            // Constraint a gives (3 - 1) / 1 = 2, while b at 0.5 stays under its maximum of 1 and
            // adds nothing.
            ranked.Genome.Add(Evaluated(-10, new Constraint("a", 3, 1, ConstraintType.Generic, 1), new Constraint("b", 0.5, 1, ConstraintType.Generic, 1)));
            ranked.Genome.Add(Evaluated(-20, new Constraint("a", 5, 1, ConstraintType.Generic, 1), new Constraint("b", 0.5, 1, ConstraintType.Generic, 1)));
            GenChengDinPenalty penalty3 = new GenChengDinPenalty(2);
            Assert.Equal(11.25, penalty3.Eval(0, ranked), 12);
            // The second chromosome has factor 4, the population maximum: 20 * (1 + (4 / 4)^2 / 2)
            // = 30.
            Assert.Equal(30, penalty3.Eval(1, ranked), 12);
            // A pressure of 0.5 is expected to be rejected.
            Assert.Throws<GarneBex.Exception.SolnoLorException>(() => new GenChengDinPenalty(0.5));
        }
    }
}
