using Slicer.Engine.Settings.Config;
using System;
using System.Globalization;

namespace Slicer.Engine.Settings.Parser
{
    /// <summary>
    /// One setting in an evaluation: its type, literal default and optional formula. Numbers are
    /// held as double, flags as bool, everything else as text.
    /// </summary>
    public class ExpressionValue
    {
        public SettingType Type { get; private set; }

        public object Default { get; private set; }

        public string Expression { get; private set; }

        private object value;
        private bool evaluated;
        private bool evaluating;

        public ExpressionValue(SettingType type, object def, string expression)
        {
            this.Type = type;
            this.Default = ToType(type, def);
            this.Expression = expression;
        }

        /// <summary>
        /// Evaluates the formula once and keeps the result. A formula that cannot be parsed or
        /// evaluated gives the default, and so does a formula read again while it is being
        /// evaluated (a cycle).
        /// </summary>
        public object GetValue(ExpressionParser parser)
        {
            if (this.evaluated)
            {
                return this.value;
            }
            if (this.Expression == null || this.evaluating)
            {
                return this.Default;
            }
            this.evaluating = true;
            try
            {
                this.value = ToType(this.Type, parser.Evaluate(this.Expression));
            }
            catch (Exception)
            {
                this.value = this.Default;
            }
            finally
            {
                this.evaluating = false;
            }
            this.evaluated = true;
            return this.value;
        }

        public ExpressionValue Clone()
        {
            return new ExpressionValue(this.Type, this.Default, this.Expression);
        }

        /// <summary>
        /// An override text over this value: "=formula" keeps the default and sets the formula,
        /// any other text is a literal.
        /// </summary>
        public ExpressionValue Override(string text)
        {
            return text.StartsWith("=")
                ? new ExpressionValue(this.Type, this.Default, text.Substring(1))
                : new ExpressionValue(this.Type, text, null);
        }

        /// <summary>
        /// Brings a literal or a formula result to the setting's type: double for numbers and
        /// extruder numbers (int settings rounded), bool for flags, text for the rest. Text that
        /// does not read as the type stays text.
        /// </summary>
        public static object ToType(SettingType type, object v)
        {
            if (v == null)
            {
                return null;
            }
            switch (type)
            {
                case SettingType.@float:
                case SettingType.@int:
                case SettingType.extruder:
                case SettingType.optional_extruder:
                    double d;
                    if (v is string s)
                    {
                        if (!double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            return s;
                        }
                    }
                    else
                    {
                        d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    }
                    return type == SettingType.@float ? d : Math.Round(d, MidpointRounding.AwayFromZero);
                case SettingType.@bool:
                    if (v is string t)
                    {
                        return bool.TryParse(t.Trim(), out var b) ? (object)b : t;
                    }
                    return Convert.ToBoolean(v, CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The text sent for a value: invariant numbers ("0.2"), True/False, "" for none.
        /// </summary>
        public static string Format(object v)
        {
            return v == null ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
