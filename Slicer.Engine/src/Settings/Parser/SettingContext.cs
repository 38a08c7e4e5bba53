using Slicer.Engine.Settings.Combined;
using Slicer.Engine.Settings.Config;
using Sprache;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Slicer.Engine.Settings.Parser
{
    /// <summary>
    /// The merged settings of one printer (general, per extruder, per mesh) and the root context
    /// their formulas are evaluated in. Each EvaluateRequestSettings call reads the combined
    /// configs afresh, so overrides made on them after creation count.
    /// </summary>
    public class SettingContext : IExpressionContext
    {
        public Dictionary<string, CombinedConfig> General { get; private set; }
        public Dictionary<int, Dictionary<string, CombinedConfig>> ExtruderConfigs { get; private set; }
        public Dictionary<string, CombinedConfig> Mesh { get; private set; }

        /// <summary>
        /// The general values of the last evaluation.
        /// </summary>
        public ExpressionDictionary Settings { get; private set; }

        /// <summary>
        /// The per-extruder values of the last evaluation, keyed by extruder number.
        /// </summary>
        public Dictionary<int, ExpressionDictionary> Extruders { get; private set; }

        private ExpressionParser parser;
        private Dictionary<int, ExpressionParser> extruderParsers;
        private Dictionary<string, int> limits;

        public SettingContext(
            Dictionary<string, CombinedConfig> general,
            Dictionary<int, Dictionary<string, CombinedConfig>> extruders,
            Dictionary<string, CombinedConfig> mesh)
        {
            this.General = general ?? throw new ArgumentNullException(nameof(general));
            this.ExtruderConfigs = extruders ?? throw new ArgumentNullException(nameof(extruders));
            this.Mesh = mesh ?? throw new ArgumentNullException(nameof(mesh));
        }

        /// <summary>
        /// Evaluates every general and extruder setting with the caller's overrides. General
        /// overrides also apply to the extruders' copies of a setting, an extruder's own override
        /// wins over them, and override keys no definition has are passed on as text. Returns the
        /// parser of each extruder, the evaluated text and a container for mesh evaluation.
        /// </summary>
        public Tuple<Dictionary<int, ExpressionParser>, EvaluateResult, EvaluateContainer> EvaluateRequestSettings(
            Dictionary<string, string> generalOverrides,
            Dictionary<int, Dictionary<string, string>> extrudersOverrides)
        {
            this.Settings = ToDictionary(this.General);
            Apply(this.Settings, generalOverrides, true);
            this.parser = new ExpressionParser(this);

            this.Extruders = new Dictionary<int, ExpressionDictionary>();
            this.extruderParsers = new Dictionary<int, ExpressionParser>();
            foreach (var pair in this.ExtruderConfigs.OrderBy(i => i.Key))
            {
                var settings = ToDictionary(pair.Value);
                Apply(settings, generalOverrides, false);
                if (extrudersOverrides.TryGetValue(pair.Key, out var own))
                {
                    Apply(settings, own, true);
                }
                this.Extruders[pair.Key] = settings;
                this.extruderParsers[pair.Key] = new ExpressionParser(new ChildExpressionContext(this, settings));
            }

            var result = new EvaluateResult();
            this.limits = result.LimitToExtruder;
            foreach (var pair in this.General.Where(i => i.Value.Setting.limit_to_extruder != null))
            {
                try
                {
                    var nr = Convert.ToInt32(ExpressionValue.ToType(SettingType.@int, this.parser.Evaluate(pair.Value.Setting.limit_to_extruder)));
                    if (this.Extruders.ContainsKey(nr))
                    {
                        this.limits[pair.Key] = nr;
                    }
                }
                catch (Exception)
                {
                    // A limit that cannot be evaluated leaves the setting unlimited.
                }
            }

            foreach (var key in this.Settings.Keys)
            {
                result.General[key] = ExpressionValue.Format(this.Settings[key].GetValue(this.parser));
            }
            foreach (var pair in this.Extruders)
            {
                var values = new Dictionary<string, string>();
                foreach (var key in pair.Value.Keys)
                {
                    values[key] = ExpressionValue.Format(pair.Value[key].GetValue(this.extruderParsers[pair.Key]));
                }
                result.Extruders[pair.Key] = values;
            }

            return Tuple.Create(this.extruderParsers, result, new EvaluateContainer(result, generalOverrides, extrudersOverrides));
        }

        internal static ExpressionDictionary ToDictionary(Dictionary<string, CombinedConfig> configs)
        {
            var result = new ExpressionDictionary();
            foreach (var pair in configs)
            {
                result[pair.Key] = pair.Value.GetExpressionValue();
            }
            return result;
        }

        /// <summary>
        /// Puts override texts over the values; with addUnknown a key the set lacks is added as
        /// text.
        /// </summary>
        internal static void Apply(ExpressionDictionary settings, Dictionary<string, string> overrides, bool addUnknown)
        {
            if (overrides == null)
            {
                return;
            }
            foreach (var pair in overrides)
            {
                if (settings.TryGetValue(pair.Key, out var current))
                {
                    settings[pair.Key] = current.Override(pair.Value);
                }
                else if (addUnknown)
                {
                    settings[pair.Key] = new ExpressionValue(SettingType.str, pair.Value, null);
                }
            }
        }

        /// <summary>
        /// General settings are always evaluated by the general parser, whichever parser asks, so
        /// their cached values never depend on an extruder.
        /// </summary>
        public Expression GetValue(ExpressionParser parser, string name)
        {
            if (this.Settings.TryGetValue(name, out var value))
            {
                return Expression.Constant(value.GetValue(this.parser));
            }
            throw new ParseException($"Unknown setting '{name}'");
        }

        /// <summary>
        /// The value of the extruder a setting is limited to, else the general value.
        /// </summary>
        public Expression ResolveOrValue(ExpressionParser parser, Expression exp)
        {
            var name = exp.ConvertToString();
            if (this.limits.TryGetValue(name, out var nr) && this.Extruders[nr].TryGetValue(name, out var value))
            {
                return Expression.Constant(value.GetValue(this.extruderParsers[nr]));
            }
            return GetValue(parser, name);
        }

        /// <summary>
        /// The value in one extruder; an extruder that does not exist or lacks the setting gives
        /// the general value.
        /// </summary>
        public Expression GetExtruderValue(ExpressionParser parser, Expression exp_id, Expression exp_name)
        {
            var id = exp_id.ConvertToInt();
            var name = exp_name.ConvertToString();
            if (this.Extruders.TryGetValue(id, out var settings) && settings.TryGetValue(name, out var value))
            {
                return Expression.Constant(value.GetValue(this.extruderParsers[id]));
            }
            return GetValue(parser, name);
        }

        /// <summary>
        /// The values of every extruder in extruder order, as List&lt;double&gt;, List&lt;bool&gt;
        /// or List&lt;string&gt; by the setting's type.
        /// </summary>
        public Expression GetExtruderValues(ExpressionParser parser, Expression exp_name)
        {
            var name = exp_name.ConvertToString();
            var values = this.Extruders.OrderBy(i => i.Key).Select(i => i.Value.TryGetValue(name, out var value)
                ? value.GetValue(this.extruderParsers[i.Key])
                : ((ConstantExpression)GetValue(parser, name)).Value).ToList();
            switch (GetSettingType(name))
            {
                case SettingType.@float:
                case SettingType.@int:
                case SettingType.extruder:
                case SettingType.optional_extruder:
                    return Expression.Constant(values.Select(Convert.ToDouble).ToList());
                case SettingType.@bool:
                    return Expression.Constant(values.Select(Convert.ToBoolean).ToList());
                default:
                    return Expression.Constant(values.Select(i => ExpressionValue.Format(i)).ToList());
            }
        }

        public SettingType GetSettingType(string name)
        {
            if (this.Settings.TryGetValue(name, out var value))
            {
                return value.Type;
            }
            foreach (var settings in this.Extruders.Values)
            {
                if (settings.TryGetValue(name, out value))
                {
                    return value.Type;
                }
            }
            throw new ParseException($"Unknown setting '{name}'");
        }
    }
}
