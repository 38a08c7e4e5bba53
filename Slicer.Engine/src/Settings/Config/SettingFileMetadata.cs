using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Slicer.Engine.Settings.Config
{
    /// <summary>
    /// The "metadata" object of a definition file. Keys other than these are not read.
    /// </summary>
    public class SettingFileMetadata
    {
        public bool visible { get; private set; }

        /// <summary>
        /// Extruder number (as text) to extruder definition name without ".def.json"; empty when
        /// the file names none.
        /// </summary>
        public Dictionary<string, string> machine_extruder_trains { get; private set; } = new Dictionary<string, string>();

        /// <summary>
        /// A null object (no "metadata" in the file) leaves the defaults: hidden, no trains.
        /// </summary>
        public void Load(JObject json)
        {
            if (json == null)
            {
                return;
            }
            this.visible = (bool?)json["visible"] ?? false;
            if (json["machine_extruder_trains"] is JObject trains)
            {
                foreach (var pair in trains)
                {
                    this.machine_extruder_trains[pair.Key] = (string)pair.Value;
                }
            }
        }
    }
}
