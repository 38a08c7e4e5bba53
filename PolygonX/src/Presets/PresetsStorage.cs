/*
 * Holds the user's presets as a list that Newtonsoft.Json writes to and reads from
 * presets/presets.json under a base folder. ExportStorage guards each write with a .recovery copy
 * that it deletes once the new file is written. ImportStorage treats a leftover copy as an
 * interrupted write and restores it before reading. The file path is not stored in the JSON and is
 * set again after each import.
 */
using Newtonsoft.Json;
using PolygonX.view.Presets.DataContracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PolygonX.view.Presets
{
    public class PresetsStorage : List<Preset>
    {
        [JsonIgnore]
        public string PresetsFile { get; private set; } = string.Empty;

        public PresetsStorage() { }

        public PresetsStorage(string baseFolder)
        {
            PresetsFile = Path.Combine(baseFolder, "presets", "presets.json");
        }

        public List<Preset> GetPresetsByType(PresetType presetType, bool isMultiNozzle)
        {
            // A preset counts as multi-nozzle when its extruder parameters at index 1 are
            // non-empty; the two branches split the presets of one type by that test.
            if (isMultiNozzle)
            {
                return this.Where(x => x.PresetType == presetType).Where(x => x.ExtrudersPresetParams[1].Count != 0).ToList();
            }
            else
            {
                return this.Where(x => x.PresetType == presetType).Where(x => x.ExtrudersPresetParams[1].Count == 0).ToList();
            }
        }

        public static bool ExportStorage(PresetsStorage storage)
        {
            bool result = false;

            try
            {
                // With an empty PresetsFile this call throws, so nothing is written and false is
                // returned.
                Directory.CreateDirectory(Path.GetDirectoryName(storage.PresetsFile));
                // create recovery file
                if (File.Exists(storage.PresetsFile))
                {
                    File.Copy(storage.PresetsFile, storage.PresetsFile + ".recovery", true);
                }

                // FileMode.Create truncates the existing file, so a failure while writing leaves a
                // partial file beside the intact .recovery copy.
                using (FileStream fs = new FileStream(storage.PresetsFile, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(JsonConvert.SerializeObject(storage, Formatting.None));
                    }
                }
                // delete recovery file if all is fine
                File.Delete(storage.PresetsFile + ".recovery");
                result = true;
            }
            catch (Exception)
            {
            }

            return result;
        }

        public static PresetsStorage ImportStorage(string baseFolder)
        {
            string proParamsSetConfigFile = Path.Combine(baseFolder, "presets", "presets.json");
            // If no file exists, this storage is returned empty but with its path set, so a later
            // ExportStorage creates the file.
            PresetsStorage storage = new PresetsStorage(baseFolder);

            try
            {
                if (File.Exists(proParamsSetConfigFile + ".recovery"))
                {
                    // File.Delete does nothing when the file is missing, so a recovery copy left
                    // on its own is still moved into place.
                    File.Delete(proParamsSetConfigFile);// delete storage file
                    File.Move(proParamsSetConfigFile + ".recovery", proParamsSetConfigFile);
                }
                // check preset config file exists
                if (File.Exists(proParamsSetConfigFile))
                {
                    using (FileStream fs = new FileStream(proParamsSetConfigFile, FileMode.Open))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            // If the JSON is literally null, storage becomes null and the next
                            // line throws into the catch, so an empty storage without a file is returned.
                            storage = JsonConvert.DeserializeObject<PresetsStorage>(sr.ReadToEnd());
                            storage.PresetsFile = proParamsSetConfigFile;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // no file path, so ExportStorage cannot overwrite the unread presets file
                storage = new PresetsStorage();
            }

            return storage;
        }
    }
}
