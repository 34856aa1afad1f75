/*
 * Holds one optimisation constraint's current value and bounds and reduces them to violation
 * measures: ConstraintFactor for going above the upper side and MinConstraintFactor for going
 * below the lower side. The constructor without bounds selects ratio mode, where Value is read as
 * a utilisation ratio against 1.0. The bounded constructors select bound mode and first check the
 * bounds with the static ValidateMaxValue and ValidateMinValue, throwing SolnoLorException with
 * the validator's message on failure. Clone and the copy constructor duplicate a constraint.
 */
using System;
using System.Xml.Serialization;

using GarneBex.Interface;
using GarneBex.Enum;

namespace GarneBex
{
	[Serializable]
	public class Constraint : IConstraint, ICloneable
	{
		protected internal String label;
		protected internal double value;
		protected internal double maxValue;
		protected internal double minValue;
		protected internal double minConstraintFactor;
		protected internal ConstraintType isA;
        protected internal double penaltyParameter;    
        /// <summary>
        /// Picks the measure both factor properties use: true means Value is a ratio whose limit is
        /// 1.0, false means Value is compared with MinValue and MaxValue.
        /// </summary>
        protected internal bool isConstraintRatioValue;

        /// <summary>
        /// Leaves isConstraintRatioValue false, so a default constraint is in bound mode with
        /// value, MinValue and MaxValue all 0 and PenaltyParameter NaN until set.
        /// </summary>
        public Constraint()
        {
            isA = ConstraintType.Generic;
            this.penaltyParameter= Double.NaN;
            this.label = "Generic";
        }

        public Constraint(String label, double value, ConstraintType isA, double penaltyParameter)
        {
            // Ratio mode ignores the bounds, so both are zeroed and no validation runs.
            this.isConstraintRatioValue = true;
            this.Label = label;
            this.MaxValue = 0;
            this.MinValue = 0;
            this.Value = value;
            this.IsA = isA;
            this.PenaltyParameter = penaltyParameter;
        }

        /// <summary>
        /// Passing double.MinValue as the lower side means any non-NaN maxValue above it passes;
        /// MinValue stays at its default 0.
        /// </summary>
        public Constraint(String label, double value, double maxValue, ConstraintType isA, double penaltyParameter)
        {
            this.isConstraintRatioValue = false;
            this.Label = label;
            String Message = String.Empty;
            if (!ValidateMaxValue(maxValue, double.MinValue, ref Message))
                throw new Exception.SolnoLorException(ErrIDException.Generic, "Constraint", "Constraint(label, value, maxValue, isA, penaltyParameter)", Message);
            this.MaxValue = maxValue;
            this.Value = value;
            this.IsA = isA;
            this.PenaltyParameter = penaltyParameter;
        }

        public Constraint(String label, double value, double minValue,double maxValue, ConstraintType isA, double penaltyParameter)
        {
            this.isConstraintRatioValue = false;
            this.Label = label;
			String Message = String.Empty;
			// The max check runs first, so a NaN maxValue reports the max message; a NaN minValue
			// passes it because maxValue <= NaN is false, and the second check catches it.
			if (!ValidateMaxValue(maxValue, minValue, ref Message))
				throw new Exception.SolnoLorException(ErrIDException.Generic, "Constraint", "Constraint(label, value, maxValue, isA, penaltyParameter)", Message);
            if (!ValidateMinValue(minValue, ref Message))
				throw new Exception.SolnoLorException(ErrIDException.Generic, "Constraint", "Constraint(label, value, maxValue,minValue, isA, penaltyParameter)", Message);
            this.MaxValue = maxValue;
            this.MinValue = minValue;
            this.Value = value;
            this.IsA = isA;
            this.PenaltyParameter = penaltyParameter;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor and copies each property itself; a zero
        /// MinValue is skipped, leaving the field at its default 0, so the copy ends with the same
        /// bound either way.
        /// </summary>
        public Constraint(Constraint constraint)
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
        }

		/// <summary>
		/// Upper-side violation, 0 when within limits. Bound mode gives the excess relative to
		/// MaxValue: MaxValue 10 and value 12 give (12-10)/10 = 0.2. Ratio mode gives the excess
		/// over 1.0: value 1.25 gives 0.25. With MaxValue 0 and a positive value the double
		/// division yields positive infinity rather than throwing.
		/// </summary>
		[XmlElement("ConstraintFactor", IsNullable = false)]
		public double ConstraintFactor
		{
			get
			{
				try
				{
                    if (!isConstraintRatioValue)
                    {
                        if (value > MaxValue)
                            return ((value - maxValue) / maxValue);
                        else
                            return 0;
                    }
                    else
                    {
                        if (value > 1.0)
                            return (value - 1.0);
                        else
                            return 0;
                    }
				}
				catch (GarneBex.Exception.SolnoLorException e)
				{
					string Descritpion = " Valore del coefficienti di utilizzazione non valido."; 
                    throw new GarneBex.Exception.SolnoLorException(ErrIDException.WrongNumericData, this.GetType().ToString(), "ConstraintFactor", e.Message + Descritpion);
				}

			}
		}

		/// <summary>
		/// In bound mode a value under MinValue gives MinValue/value - 1, e.g. MinValue 10 and
		/// value 8 give 0.25; with MinValue 0 the fixed 1e-7/value is used, e.g. value -2 gives
		/// -5e-8. Ratio mode ignores the lower side and returns the same excess over 1.0 as
		/// ConstraintFactor.
		/// </summary>
		[XmlElement("MinConstraintFactor", IsNullable = false)]
		public double MinConstraintFactor
		{
			get
			{
				try
				{
                    if (!isConstraintRatioValue)
                    {
                        if (Value < MinValue)
                        {
                            if (!(minValue == 0 || double.IsNaN(minValue)))
                                return ((minValue / value) - 1.0);
                            else
                                return (1e-7/(value));
                        }
                        else
                            return 0;
                    }
                    else
                    {
                        if (value > 1.0)
                            return (value - 1.0);
                        else
                            return 0;
                    }
				}
				catch (GarneBex.Exception.SolnoLorException e)
				{
					string Descritpion = " Valore del coefficienti di utilizzazione non valido.";
					throw new GarneBex.Exception.SolnoLorException(ErrIDException.WrongNumericData, this.GetType().ToString(), "ConstraintFactor", e.Message + Descritpion);
				}

			}
		}

		[XmlElement("Value", IsNullable = false)]
		public double Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
        }

		[XmlElement("MaxValue", IsNullable = false)]
		public double MaxValue
		{
			get
			{
				return this.maxValue;
			}
			set
			{
                this.maxValue = value;
            }
        }

        [XmlElement("MinValue", IsNullable = false)]
        public double MinValue
        {
            get
            {
                return this.minValue;
            }
            set
            {
                this.minValue = value;
            }
        }

		[XmlAttribute("Label")]
		public String Label
		{
			get
			{
				return this.label;
			}
			set
			{
				this.label = value;
			}
		}

		[XmlElement("IsA", IsNullable = false)]
		public ConstraintType IsA
		{
			get
			{
				return this.isA;
			}
			set
			{
				this.isA = value;
			}
		}

		[XmlElement("PenaltyParameter", IsNullable = false)]
		public double PenaltyParameter
		{
			get
			{
				return this.penaltyParameter;
			}
			set
			{
				this.penaltyParameter = value;
			}
		}

		/// <summary>
		/// MemberwiseClone copies each field, and they are values or an immutable string, so the
		/// clone shares no mutable state; for EvalConstr the runtime type and expression carry over
		/// too.
		/// </summary>
		public object Clone()
		{
			object clone = this.MemberwiseClone();
			return clone;
		}

		/// <summary>
		/// NaN is rejected first because NaN &lt;= MinValue is false and would otherwise pass;
		/// equal bounds fail since MaxValue must be strictly greater. The message is written only
		/// on failure.
		/// </summary>
		public static bool ValidateMaxValue(double MaxValue, double MinValue, ref string message)
		{
            if (Double.IsNaN(MaxValue))
            {
                message = "Il valore massimo del vincolo non è stato impostato!.";
                return false;
            }
			if (MaxValue <= MinValue)
			{
                message = "Il valore massimo del vincolo deve essere superiore al valore minimo!.";
				return false;
			}
			return true;
        }

        /// <summary>
        /// Only NaN is rejected; 0 and negative values are accepted.
        /// </summary>
        public static bool ValidateMinValue(double MinValue, ref string message)
        {
            if (Double.IsNaN(MinValue))
            {
                message = "Il valore minimo del vincolo non è stato impostato!.";
                return false;
            }
            return true;
        }
	}
}
