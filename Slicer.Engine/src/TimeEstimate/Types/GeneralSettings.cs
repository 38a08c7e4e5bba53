using System;
using System.Collections.Generic;
using System.Globalization;

namespace Slicer.Engine.TimeEstimate.Types
{
    /// <summary>
    /// Evaluated general settings (EvaluateResult.General) read by name; a missing name throws
    /// KeyNotFoundException.
    /// </summary>
    public class GeneralSettings
    {
        private readonly Dictionary<string, string> values;

        public GeneralSettings(Dictionary<string, string> values)
        {
            this.values = values ?? throw new ArgumentNullException(nameof(values));
        }

        public string this[string name] => this.values[name];

        /// <summary>
        /// mm/s
        /// </summary>
        public float getVelocity(string name) => getFloat(name);

        /// <summary>
        /// mm/s²
        /// </summary>
        public float getAcceleration(string name) => getFloat(name);

        public int getInt32(string name) => (int)Math.Round(getFloat(name));

        private float getFloat(string name) => float.Parse(this.values[name], NumberStyles.Float, CultureInfo.InvariantCulture);
    }
}
