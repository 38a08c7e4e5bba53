/*
 * Holds evaluated setting text in three tables, each created empty: general values, per-extruder
 * values keyed by extruder number, and the extruder each limited key is read from.
 */
using System.Collections.Generic;

namespace Slicer.Engine.Settings.Parser
{
    public class EvaluateResult
    {
        public EvaluateResult()
        {
            General = new Dictionary<string, string>();
            Extruders = new Dictionary<int, Dictionary<string, string>>();
            LimitToExtruder = new Dictionary<string, int>();
        }

        public Dictionary<string, string> General { get; private set; }

        public Dictionary<int, Dictionary<string, string>> Extruders { get; private set; }

        /// <summary>
        /// EvaluateContainer.TryGetValue reads this table to redirect a key to another extruder.
        /// </summary>
        public Dictionary<string, int> LimitToExtruder { get; private set; }
    }
}
