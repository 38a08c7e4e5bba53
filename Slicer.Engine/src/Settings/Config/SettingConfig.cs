using Newtonsoft.Json.Linq;
using Slicer.Engine.Settings.Combined;
using Slicer.Engine.Settings.Values;
using System;
using System.Collections.Generic;

namespace Slicer.Engine.Settings.Config
{
    /// <summary>
    /// One setting of a definition file: its type, literal "default_value", optional formula
    /// "value", where it may be set and its children.
    /// </summary>
    public class SettingConfig
    {
        public SettingType type { get; private set; }

        /// <summary>
        /// The literal default, already in the setting's type (see ExpressionValue.ToType).
        /// </summary>
        public object default_value { get; private set; }

        /// <summary>
        /// The formula text of "value", or null when the setting has none.
        /// </summary>
        public string value { get; private set; }

        public bool settable_per_extruder { get; private set; }
        public bool settable_per_mesh { get; private set; }
        public bool settable_per_meshgroup { get; private set; }

        /// <summary>
        /// A formula giving the extruder number whose value counts for this setting; null when
        /// the setting is not limited.
        /// </summary>
        public string limit_to_extruder { get; private set; }

        /// <summary>
        /// The top-level category this setting sits in.
        /// </summary>
        public SettingConfigCategory category { get; private set; }

        public Dictionary<string, SettingConfig> children { get; private set; }

        public void Load(JObject json, SettingConfigCategory category)
        {
            this.category = category;
            // "[int]" is the file spelling of intArray.
            var typeName = (string)json["type"] ?? "category";
            this.type = typeName == "[int]" ? SettingType.intArray : (SettingType)Enum.Parse(typeof(SettingType), typeName);

            if (json.TryGetValue("default_value", out var defaultToken))
            {
                ReadValue(this.type, defaultToken, out var literal, out var text);
                this.default_value = Parser.ExpressionValue.ToType(this.type, literal ?? text);
            }
            this.value = (string)json["value"];

            this.settable_per_extruder = (bool?)json["settable_per_extruder"] ?? false;
            this.settable_per_mesh = (bool?)json["settable_per_mesh"] ?? false;
            this.settable_per_meshgroup = (bool?)json["settable_per_meshgroup"] ?? false;
            this.limit_to_extruder = (string)json["limit_to_extruder"];

            if (json["children"] is JObject children)
            {
                this.children = new Dictionary<string, SettingConfig>();
                foreach (var child in children)
                {
                    var setting = new SettingConfig();
                    setting.Load((JObject)child.Value, category);
                    this.children.Add(child.Key, setting);
                }
            }
        }

        /// <summary>
        /// A new instance on each call: CombinedConfig.Override changes the one it is called on.
        /// </summary>
        public CombinedConfig GetCombinedConfig()
        {
            return new CombinedConfig(this);
        }

        /// <summary>
        /// Reads a JSON token as a literal of the setting's type or as text (a formula, or the
        /// literal of a text-typed setting).
        /// </summary>
        internal static void ReadValue(SettingType type, JToken token, out object literal, out string text)
        {
            switch (type)
            {
                case SettingType.@bool:
                    var b = new SettingValueBool();
                    b.Load(token);
                    literal = b.value;
                    text = b.expression;
                    break;
                case SettingType.@float:
                case SettingType.@int:
                case SettingType.extruder:
                case SettingType.optional_extruder:
                    var f = new SettingValueFloat();
                    f.Load(token);
                    literal = f.value;
                    text = f.expression;
                    break;
                default:
                    var s = new SettingValueString();
                    s.Load(token);
                    literal = null;
                    text = s.expression;
                    break;
            }
        }
    }

    /// <summary>
    /// A top-level entry of "settings"; only the settings beneath it are combined.
    /// </summary>
    public class SettingConfigCategory : SettingConfig
    {
    }
}
