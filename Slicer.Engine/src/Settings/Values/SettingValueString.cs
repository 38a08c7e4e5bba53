/*
 * Accepts only a string token and stores it as the expression. Any other token type throws
 * NotSupportedException.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Slicer.Engine.Settings.Values
{
    public class SettingValueString
    {
        public string expression { get; set; }

        public void Load(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.String:
                    this.expression = token.Value<string>();
                    break;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
