/*
 * Reads a JSON number setting: an integer or float token becomes the value, and a string token
 * becomes the expression. Any other token type throws NotSupportedException.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Slicer.Engine.Settings.Values
{
    public class SettingValueFloat
    {
        public double? value { get; set; }
        public string expression { get; set; }

        public void Load(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Integer:
                    // Integer tokens are read as int and widened, so 5 is stored as 5.0.
                    this.value = token.Value<int>();
                    break;
                case JTokenType.Float:
                    this.value = token.Value<double>();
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
