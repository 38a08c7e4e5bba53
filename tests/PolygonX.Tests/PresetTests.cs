/*
 * Checks that slicing presets survive each of their stores: a .plgs file, the presets storage in a
 * data folder, and the registry form of the base preset. Sample loads a Pro, two-nozzle preset
 * from a registry key, then gives it a new Id and a name. AssertSame compares two presets field by
 * field. It turns each parameter dictionary into text sorted by key and built with
 * GetValueWithTypeString, so key order does not matter. The registry keys these tests create under
 * Software\PolygonXTests are left in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using Xunit;

namespace PolygonX.Tests
{
    public class PresetTests
    {
        public PresetTests()
        {
            AppHome.Init();
        }

        static string Text(Dictionary<string, PresetsValueItem> values)
        {
            // For example, the entries b and a become "a=…;b=…", whatever order the dictionary
            // holds them in.
            return string.Join(";", values.OrderBy(x => x.Key).Select(x => x.Key + "=" + x.Value.GetValueWithTypeString()));
        }

        static void AssertSame(Preset expected, Preset actual)
        {
            Assert.Equal(expected.Id, actual.Id);
            Assert.Equal(expected.Name, actual.Name);
            Assert.Equal(expected.PresetType, actual.PresetType);
            Assert.Equal(expected.Nozzles, actual.Nozzles);
            Assert.Equal(Text(expected.CommonPresetParams), Text(actual.CommonPresetParams));
            Assert.Equal(Text(expected.GlobalPresetParams), Text(actual.GlobalPresetParams));
            Assert.Equal(Text(expected.LocalPresetParams), Text(actual.LocalPresetParams));
            // The nozzle keys must match in order as well as in content before each extruder
            // dictionary is compared.
            Assert.Equal(expected.ExtrudersPresetParams.Keys, actual.ExtrudersPresetParams.Keys);
            foreach (int nozzle in expected.ExtrudersPresetParams.Keys)
                Assert.Equal(Text(expected.ExtrudersPresetParams[nozzle]), Text(actual.ExtrudersPresetParams[nozzle]));
        }

        static Preset Sample()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\PolygonXTests\Sample"))
            {
                // Pro mode with the two-nozzle flag. The storage test later looks the preset up
                // with the same flag.
                Preset preset = BasePreset.LoadFromRegistry(key, PresetType.Pro, true);
                preset.Id = Guid.NewGuid();
                preset.Name = "P1";
                return preset;
            }
        }

        [Fact]
        public void PresetExportsToPlgsAndImportsBackEqual()
        {
            Preset preset = Sample();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".plgs");
            Preset.SaveToFile(preset, file);
            Preset loaded = Preset.LoadFromFile(file);
            // The file is deleted before the comparisons, so the last check sees a missing file
            // and gets null from LoadFromFile.
            File.Delete(file);

            AssertSame(preset, loaded);
            // The read-back values keep their runtime types, an int array, a float and an int, and
            // not just their text.
            Assert.IsType<int[]>(loaded.ExtrudersPresetParams[0]["support_roof_angles"].Value);
            Assert.IsType<float>(loaded.GlobalPresetParams["layer_height"].Value);
            Assert.IsType<int>(loaded.GlobalPresetParams["support_extruder_nr"].Value);
            Assert.Null(Preset.LoadFromFile(file));
        }

        [Fact]
        public void StorageSavesIntoAFreshDataFolderAndLoadsBack()
        {
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // A folder that does not exist yet imports as empty storage.
            PresetsStorage storage = PresetsStorage.ImportStorage(data);
            Assert.Empty(storage);
            Preset preset = Sample();
            storage.Add(preset);

            Assert.True(PresetsStorage.ExportStorage(storage));
            PresetsStorage loaded = PresetsStorage.ImportStorage(data);
            Directory.Delete(data, true);

            // The preset is listed under Pro with the flag true, the flag Sample loaded it with,
            // and not under false.
            AssertSame(preset, Assert.Single(loaded.GetPresetsByType(PresetType.Pro, true)));
            Assert.Empty(loaded.GetPresetsByType(PresetType.Pro, false));

            // A presets file that cannot be read is not overwritten by the next save.
            string file = Path.Combine(data, "presets", "presets.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // "[{" is cut-off JSON, so the import cannot read it.
            File.WriteAllText(file, "[{");
            storage = PresetsStorage.ImportStorage(data);
            storage.Add(preset);
            PresetsStorage.ExportStorage(storage);
            // The export leaves the unreadable file byte for byte as it was.
            Assert.Equal("[{", File.ReadAllText(file));
            Directory.Delete(data, true);
        }

        [Theory]
        [InlineData(PresetType.Basic, false)]
        [InlineData(PresetType.Basic, true)]
        [InlineData(PresetType.Extended, false)]
        [InlineData(PresetType.Extended, true)]
        [InlineData(PresetType.Pro, false)]
        [InlineData(PresetType.Pro, true)]
        public void BasePresetSavesAndLoadsPerModeAndNozzleCount(PresetType type, bool twoNozzles)
        {
            // The key name joins the mode and the flag. For example, Pro and true give
            // Software\PolygonXTests\ProTrue, so each case of the theory has its own key.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\PolygonXTests\" + type + twoNozzles))
            {
                BasePreset preset = BasePreset.LoadFromRegistry(key, type, twoNozzles);
                Assert.Equal(twoNozzles ? 2 : 1, preset.Nozzles.Length);
                Assert.NotEmpty(preset.ExtrudersPresetParams[0]);
                // The second extruder's parameters are filled only for two nozzles. For one nozzle
                // the dictionary exists but is empty.
                Assert.Equal(twoNozzles, preset.ExtrudersPresetParams[1].Count != 0);
                Assert.NotEmpty(preset.LocalPresetParams);
                // A default given as a plain name keeps its text.
                if (type != PresetType.Basic)
                    Assert.Equal("skirt", preset.CommonPresetParams["adhesion_type"].Value);
                Assert.Equal("buildplate", preset.GlobalPresetParams["support_type"].Value);

                // One value is changed in each group, then saved and loaded again. QualityIndex is
                // not part of AssertSame, so it is checked on its own.
                preset.QualityIndex = 7;
                preset.Nozzles[0] = NozzleType.Nozzle080;
                preset.GlobalPresetParams["layer_height"].Value = 0.1f;
                preset.ExtrudersPresetParams[0]["support_roof_angles"].Value = new[] { 10, 20 };
                preset.LocalPresetParams["infill_pattern"].Value = "gyroid";
                BasePreset.SaveToRegistry(preset, key);
                BasePreset loaded = BasePreset.LoadFromRegistry(key, type, twoNozzles);

                Assert.Equal(7, loaded.QualityIndex);
                AssertSame(preset, loaded);
            }
        }
    }
}
