/*
 * Reads a JSON boolean setting: a string token becomes the expression and a boolean token becomes
 * the value. Any other token type throws NotSupportedException, and each Load sets only one of the
 * two fields.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Slicer.Engine.Settings.Values
{
    public class SettingValueBool
    {
        /// <summary>
        /// Stays null until a Boolean token is loaded.
        /// </summary>
        public bool? value { get; set; }
        public string expression { get; set; }

        public void Load(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.String:
                    this.expression = token.Value<string>();
                    break;
                case JTokenType.Boolean:
                    this.value = token.Value<bool>();
                    break;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
