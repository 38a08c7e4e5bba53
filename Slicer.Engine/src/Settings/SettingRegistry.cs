/*
 * Loads setting files from a config directory into name-keyed tables of printers, extruders,
 * nozzles and qualities. From those tables it then builds a SettingContext holding a general set,
 * one set per extruder and a mesh set. Load must run before CreateSettingContext, which reads
 * every table. Inheritance is resolved by walking parent names recursively, with each child's
 * overrides applied on top of its parent's result. Many entries in the three sets are the same
 * CombinedConfig instances, so a change made through one set reaches the others.
 */
using Slicer.Engine.Settings.Combined;
using Slicer.Engine.Settings.Parser;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace Slicer.Engine.Settings
{
    public class SettingRegistry
    {
        public Dictionary<string, SettingConfigFile> Extruders { get; private set; }
        public Dictionary<string, SettingConfigFile> Printers { get; private set; }

        public Dictionary<string, SettingNozzleFile> Nozzles { get; private set; }
        public Dictionary<string, SettingQualityFile> Qualitis { get; private set; }
        /// <summary>
        /// Replaces all four tables. Dictionary.Add throws ArgumentException when two files share a
        /// FileName, and Directory.EnumerateFiles throws DirectoryNotFoundException when a
        /// subdirectory is missing.
        /// </summary>
        public void Load(string configPath)
        {
            this.Printers = new Dictionary<string, SettingConfigFile>();
            {
                var config = new SettingConfigFile();
                // The base printer file sits in the config root, not in the Printer subdirectory.
                config.Load(Path.Combine(configPath, "fdmprinter.def.json"));
                this.Printers.Add(config.FileName, config);
            }
            foreach (var pair in EnumerateFiles(configPath, "Printer", "*.def.json"))
            {
                var config = new SettingConfigFile();
                config.Load(pair);
                this.Printers.Add(config.FileName, config);
            }

            this.Extruders = new Dictionary<string, SettingConfigFile>();
            {
                var config = new SettingConfigFile();
                config.Load(Path.Combine(configPath, "fdmextruder.def.json"));
                this.Extruders.Add(config.FileName, config);
            }

            foreach (var path in EnumerateFiles(configPath, "Extruder", "*.def.json"))
            {
                var config = new SettingConfigFile();
                config.Load(path);
                this.Extruders.Add(config.FileName, config);
            }

            this.Nozzles = new Dictionary<string, SettingNozzleFile>();
            foreach (var path in EnumerateFiles(configPath, "Nozzle", "*.inst.cfg"))
            {
                var config = new SettingNozzleFile();
                config.Load(path);
                this.Nozzles.Add(config.FileName, config);
            }



            this.Qualitis = new Dictionary<string, SettingQualityFile>();
            foreach (var path in EnumerateFiles(configPath, "Quality", "*.inst.cfg"))
            {
                var config = new SettingQualityFile();
                config.Load(path);
                this.Qualitis.Add(config.FileName, config);
            }
        }

        private IEnumerable<string> EnumerateFiles(string configPath, string subDir, string pattern)
        {
            // Searches only the top level of the subdirectory, and lazily, so files are found as
            // the loop advances.
            return Directory.EnumerateFiles(Path.Combine(configPath, subDir), pattern, System.IO.SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// The quality and every nozzle name must be keys of their tables, or the indexer throws
        /// KeyNotFoundException. The nozzles array is indexed by extruder number, so it needs at
        /// least the highest extruder number plus one entries.
        /// </summary>
        public SettingContext CreateSettingContext(
            string printer,
            string[] nozzles,
            string quality,
            Dictionary<string, string> generalOverrides)
        {
            // general = printer + quality + genrealOverride
            var generalConfigs = GetCombinedSettings(printer, this.Printers);
            // Quality values are applied before the caller's overrides, so for a key set by both
            // the caller's text wins.
            Override(generalConfigs, this.Qualitis[quality].Values);
            Override(generalConfigs, generalOverrides);
            var extruderConfigs = new Dictionary<int, Dictionary<string, CombinedConfig>>();

            // extruders = extruder + nozzle
            foreach (var p in this.Printers[printer].metadata.machine_extruder_trains)
            {
                // Train keys must parse as integers, or int.Parse throws FormatException.
                var extruder_nr = int.Parse(p.Key);
                // The lookup key into Extruders is the train value with ".def.json" appended.
                var extPath = p.Value + ".def.json";
                var extConfigs = GetCombinedSettings(extPath, this.Extruders);

                extruderConfigs.Add(extruder_nr, extConfigs);
            }

            // General settings that can differ per extruder or mesh, or that carry
            // limit_to_extruder, are copied into each extruder that lacks them. The same
            // CombinedConfig instance is shared, so a later change to the general one reaches
            // the extruders.
            foreach (var pair in generalConfigs.Where(i => (i.Value.Setting.settable_per_extruder || i.Value.Setting.settable_per_mesh || i.Value.Setting.limit_to_extruder != null )))
            {
                foreach (var ext in extruderConfigs)
                {
                    // An entry the extruder already has keeps priority over the general one.
                    if (!ext.Value.ContainsKey(pair.Key))
                    {
                        ext.Value[pair.Key] = pair.Value;
                    }
                }
            }

            // Nozzle overrides run after the general copy. Each key a nozzle sets is first given
            // its own copy in this extruder, so the value does not land on the CombinedConfig that
            // the general set and the other extruders hold.
            foreach (var pair in extruderConfigs)
            {
                // The extruder number selects this extruder's nozzle name from the nozzles array.
                var nozzleValues = this.Nozzles[nozzles[pair.Key]].Values;
                foreach (var key in nozzleValues.Keys.Where(pair.Value.ContainsKey).ToList())
                {
                    pair.Value[key] = pair.Value[key].Clone();
                }
                // Nozzle keys the extruder lacks are ignored by Override.
                Override(pair.Value, nozzleValues);
            }

            // mesh = general (per mesh) + extruder0 (per mesh)
            var meshExceptions = new List<string> { "center_object", "mesh_position_x", "mesh_position_y", "mesh_position_z", "mesh_rotation_matrix" };
            var meshConfigs = new Dictionary<string, CombinedConfig>();
            foreach (var pair in generalConfigs
                .Where(i => (i.Value.Setting.settable_per_mesh || i.Value.Setting.settable_per_meshgroup ||  meshExceptions.Contains(i.Key))))
            {
                meshConfigs[pair.Key] = pair.Value;
            }
            // Extruder 0 must exist, or this indexer throws KeyNotFoundException. Only its
            // per-mesh entries the general pass did not already supply are added, so general
            // entries keep priority.
            foreach (var pair in extruderConfigs[0])
            {
                if (pair.Value.Setting.settable_per_mesh && !meshConfigs.ContainsKey(pair.Key))
                {
                    meshConfigs[pair.Key] = pair.Value;
                }
            }
            return new SettingContext(generalConfigs, extruderConfigs, meshConfigs);
        }

        /// <summary>
        /// Follows the parent chain up to a file with no parent and returns that file's combined
        /// configs. Each child's overrides are then applied in place on the way back down. For a
        /// chain A ← B ← C, B's overrides land on A's set and C's come last and win. A name not in
        /// configDict throws ArgumentException, and an override naming a key the parent lacks
        /// throws ApplicationException.
        /// </summary>
        private Dictionary<string, CombinedConfig> GetCombinedSettings(string fileName, Dictionary<string, SettingConfigFile> configDict)
        {
            if (!configDict.ContainsKey(fileName))
            {
                throw new ArgumentException(fileName);
            }
            var config = configDict[fileName];
            var parent = config.GetParentName();
            if (string.IsNullOrEmpty(parent))
            {
                return config.GetCombinedConfigs();
            }
            else
            {
                var parentConfigs = GetCombinedSettings(parent, configDict);
                foreach (var pair in config.overrides)
                {
                    if (!parentConfigs.ContainsKey(pair.Key))
                    {
                        throw new ApplicationException("OverrideError Key: '" + pair.Key + "'");
                    }
                    parentConfigs[pair.Key].Override(pair.Value);
                }
                return parentConfigs;
            }
        }

        /// <summary>
        /// Keys missing from the target are skipped without error. A value starting with "=" is an
        /// expression whose "=" is dropped, so "=a*2" sets the expression "a*2"; any other value is
        /// a literal.
        /// </summary>
        void Override(Dictionary<string, CombinedConfig> general, Dictionary<string, string> overrides)
        {
            foreach (var pair in overrides)
            {
                if ( general.ContainsKey(pair.Key))
                {
                    var config = general[pair.Key];
                    var value = pair.Value;
                    if (value.StartsWith("="))
                    {
                        config.OverrideExpression(value.Substring(1));
                    }else
                    {
                        config.OverrideValue(value);
                    }
                }
            }
        }
    }
}
