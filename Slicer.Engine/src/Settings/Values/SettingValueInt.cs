/*
 * Reads a JSON integer setting: a number token becomes the value and a string token becomes the
 * expression. Any other token type throws NotSupportedException.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Slicer.Engine.Settings.Values
{
    public class SettingValueInt
    {
        public int? value { get; set; }
        public string expression { get; set; }

        public void Load(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Integer:
                    this.value = token.Value<int>();
                    break;
                case JTokenType.Float:
                    // A float token is read as a single-precision float and truncated toward zero,
                    // so 2.7 becomes 2 and -2.7 becomes -2.
                    this.value = (int)token.Value<float>();
                    break;
                case JTokenType.String:
                    this.expression = token.Value<string>();
                    break;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
