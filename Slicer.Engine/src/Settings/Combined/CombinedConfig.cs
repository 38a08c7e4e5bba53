using Newtonsoft.Json.Linq;
using Slicer.Engine.Settings.Config;
using Slicer.Engine.Settings.Parser;

namespace Slicer.Engine.Settings.Combined
{
    /// <summary>
    /// A setting definition with the default and formula that the inheriting files, quality,
    /// nozzle and caller overrides have put over it.
    /// </summary>
    public class CombinedConfig
    {
        public SettingConfig Setting { get; private set; }

        private object defaultValue;
        private string expression;

        public CombinedConfig(SettingConfig setting)
        {
            this.Setting = setting;
            this.defaultValue = setting.default_value;
            this.expression = setting.value;
        }

        /// <summary>
        /// An "overrides" entry of a child file: "default_value" replaces the default, "value"
        /// the formula (a non-text "value" is a literal and drops the formula).
        /// </summary>
        public void Override(JObject json)
        {
            if (json.TryGetValue("default_value", out var defaultToken))
            {
                SettingConfig.ReadValue(this.Setting.type, defaultToken, out var literal, out var text);
                this.defaultValue = ExpressionValue.ToType(this.Setting.type, literal ?? text);
            }
            if (json.TryGetValue("value", out var valueToken))
            {
                SettingConfig.ReadValue(this.Setting.type, valueToken, out var literal, out var text);
                if (literal != null)
                {
                    this.defaultValue = ExpressionValue.ToType(this.Setting.type, literal);
                }
                this.expression = text;
            }
        }

        public void OverrideExpression(string expression)
        {
            this.expression = expression;
        }

        /// <summary>
        /// A literal value: it becomes the default and the formula is dropped.
        /// </summary>
        public void OverrideValue(string value)
        {
            this.defaultValue = ExpressionValue.ToType(this.Setting.type, value);
            this.expression = null;
        }

        /// <summary>
        /// A fresh value on each call, so its evaluation cache belongs to one evaluation.
        /// </summary>
        public ExpressionValue GetExpressionValue()
        {
            return new ExpressionValue(this.Setting.type, this.defaultValue, this.expression);
        }

        public CombinedConfig Clone()
        {
            return (CombinedConfig)MemberwiseClone();
        }
    }
}
