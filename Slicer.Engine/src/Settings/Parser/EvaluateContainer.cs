/*
 * Answers string lookups for one extruder from two sources: evaluated settings and raw override
 * text. Both lookups try the extruder's own table before the general one. The three tables are
 * private and are fixed by the constructor, which rejects null for each.
 */
using System;
using System.Collections.Generic;

namespace Slicer.Engine.Settings.Parser
{
    public class EvaluateContainer
    {
        public EvaluateContainer(
            EvaluateResult evaluated,
            Dictionary<string, string> generalOverrides,
            Dictionary<int, Dictionary<string, string>> extrudersOverrides)
        {
            this.Evaluated = evaluated ?? throw new ArgumentNullException(nameof(evaluated));
            this.GeneralOverrides = generalOverrides ?? throw new ArgumentNullException(nameof(generalOverrides));
            this.ExtrudersOverrides = extrudersOverrides ?? throw new ArgumentNullException(nameof(extrudersOverrides));
        }

        EvaluateResult Evaluated { get; set; }

        Dictionary<string, string> GeneralOverrides { get; set; }

        Dictionary<int, Dictionary<string, string>> ExtrudersOverrides { get; set; }

        public bool TryGetValue(int extruder_nr, string key, out string value)
        {
            // The out value is null whenever the method returns false.
            value = null;

            var currentExtruder = extruder_nr;
            // A key bound by LimitToExtruder is read from that extruder instead of the one asked
            // for. For example, a key limited to 1 and asked for on 0 is looked up in extruder 1.
            if (Evaluated.LimitToExtruder.TryGetValue(key, out var limitExtruder))
            {
                currentExtruder = limitExtruder;
            }

            if (Evaluated.Extruders.TryGetValue(currentExtruder, out var extSettings))
            {
                if (extSettings.TryGetValue(key, out value))
                {
                    return true;
                }
            }

            // Reached when the extruder has no table or its table lacks the key.
            if (Evaluated.General.TryGetValue(key, out value))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Unlike TryGetValue, this applies no LimitToExtruder redirect, so the extruder number
        /// asked for is used as given.
        /// </summary>
        public bool TryGetOverrideValue(int extruder_nr, string key, out string value)
        {
            value = null;

            if (this.ExtrudersOverrides.TryGetValue(extruder_nr, out var extOverrides))
            {
                if (extOverrides.TryGetValue(key, out value))
                {
                    return true;
                }
            }

            if (this.GeneralOverrides.TryGetValue(key, out value))
            {
                return true;
            }

            return false;
        }
    }
}
