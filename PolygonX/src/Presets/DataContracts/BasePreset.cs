/*
 * Loads and saves a slicing preset under one registry subkey chosen by PresetType, either Basic,
 * Extended or Pro. The preset holds a quality index, a density, a selected preset id, nozzle types
 * and four groups of named parameters. LoadFromRegistry opens the type's subkey and passes its
 * Global, Common, Nozzles and PerMeshGlobal child keys to private readers. Each reader walks a
 * fixed list of value names, taking the stored string when the name is present and a default from
 * Utils or SlicingUtils otherwise. Global parameters must be read first, because their
 * layer_height feeds computed defaults in the extruder and per-mesh groups. SaveToRegistry writes
 * the same layout back, storing the two options and nozzle types as integers and every parameter
 * as the string from GetValueWithTypeString.
 */
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PolygonX.view.Presets.DataContracts {
  /// <summary>
  /// Adds the two integer options to the inherited preset members. LoadFromRegistry and
  /// SaveToRegistry must agree on every subkey and value name, so a name changed on one side needs
  /// the same change on the other, or saved data falls back to defaults on the next load.
  /// </summary>
  public class BasePreset : Preset {
    /// <summary>
    /// quality option
    /// </summary>
    public int QualityIndex {
      // Stored as an integer value named QualityIndex. On load it defaults to
      // Utils.BaseQualityIndex for Basic and to Utils.BaseProQualityIndex for Extended and Pro.
      get;
      set;
    }

    /// <summary>
    /// density option
    /// </summary>
    public int Density {
      // Stored as an integer value named Density. On load it defaults to Utils.BaseDensity for
      // Basic and to Utils.BaseProDensity for Extended and Pro.
      get;
      set;
    }

    /// <summary>
    /// Load preset
    /// </summary>
    /// <param name="presetType">type of preset to load</param>
    public static BasePreset LoadFromRegistry(RegistryKey key, PresetType presetType, bool isMultiNozzleType) {
      // Stays null until the switch picks a subkey. presetType must therefore be Basic, Extended
      // or Pro, because every read after the switch goes through this key.
      RegistryKey profilekey = null;
      // A new instance on every call; nothing is cached between loads, so two loads of the same
      // type give two independent objects.
      BasePreset presetToLoad = new BasePreset();
      presetToLoad.PresetType = presetType;
      switch (presetType) {
        case PresetType.Basic:
          // CreateSubKey opens the subkey if it exists and creates it if not. Loading a type that
          // was never saved therefore succeeds and returns every default, but it needs write
          // access to key.
          profilekey = key.CreateSubKey("Basic");
          // The int cast expects the stored value to be a DWORD, which is what SaveToRegistry
          // writes. A value stored under this name as a string throws InvalidCastException instead
          // of falling back to the default.
          presetToLoad.QualityIndex = (int)profilekey.GetValue("QualityIndex", Utils.BaseQualityIndex);
          presetToLoad.Density = (int)profilekey.GetValue("Density", Utils.BaseDensity);
          break;
        case PresetType.Extended:
          profilekey = key.CreateSubKey("Extended");
          // Extended uses the Pro defaults for both options, unlike Basic. It still keeps its own
          // subkey, so Extended and Pro settings are stored apart.
          presetToLoad.QualityIndex = (int)profilekey.GetValue("QualityIndex", Utils.BaseProQualityIndex);
          presetToLoad.Density = (int)profilekey.GetValue("Density", Utils.BaseProDensity);
          break;
        case PresetType.Pro:
          // Pro shares the Extended defaults; only the subkey name differs.
          profilekey = key.CreateSubKey("Pro");
          presetToLoad.QualityIndex = (int)profilekey.GetValue("QualityIndex", Utils.BaseProQualityIndex);
          presetToLoad.Density = (int)profilekey.GetValue("Density", Utils.BaseProDensity);
          break;
      }

      // The id is stored as text. If the value is missing, the Guid.Empty string is used, so an
      // unsaved preset gets the empty Guid. Text that is not a valid Guid makes the Guid
      // constructor throw FormatException.
      presetToLoad.Id = new Guid(Convert.ToString(profilekey.GetValue("SelectedPresetId", Guid.Empty.ToString())));
      // Nozzle types are stored in the same Global subkey as the global parameters, under
      // nozzle_0_nr and nozzle_1_nr. The flag decides whether one or two are read.
      presetToLoad.Nozzles = GetNozzlesParams(profilekey.CreateSubKey("Global"), isMultiNozzleType);

      // Common parameters do not depend on layer height, so this call could run in any position
      // relative to the global read.
      presetToLoad.CommonPresetParams = GetCommonParams(profilekey.CreateSubKey("Common"), presetType);
      // Must run before the next two calls, which index GlobalPresetParams by layer_height. Every
      // branch of GetGlobalParams adds that key, so the lookup finds it for all three handled
      // types.
      presetToLoad.GlobalPresetParams = GetGlobalParams(profilekey.CreateSubKey("Global"), presetType, isMultiNozzleType);
      // The float layer height is passed down for the support_infill_sparse_thickness default,
      // which GetExtruderParams computes only in its Basic and Pro branch. Extended ignores the
      // value.
      presetToLoad.ExtrudersPresetParams = GetExtruderParams(profilekey.CreateSubKey("Nozzles"), presetType, (float)(presetToLoad.GlobalPresetParams["layer_height"].Value), isMultiNozzleType);
      // The same layer height sets the infill_sparse_thickness default in the shared per-mesh
      // table before that table is read.
      presetToLoad.LocalPresetParams = GetLocalParams(profilekey.CreateSubKey("PerMeshGlobal"), presetType, (float)(presetToLoad.GlobalPresetParams["layer_height"].Value));

      // Closed after all readers have finished with its child keys. The returned preset holds only
      // arrays, dictionaries and PresetsValueItem objects built from the read values.
      profilekey.Close();

      // The returned preset keeps the nozzle count given by isMultiNozzleType, so it should be
      // saved and reloaded with the same flag.
      return presetToLoad;
    }

    /// <summary>
    /// Save current profile
    /// </summary>
    public static void SaveToRegistry(BasePreset preset, RegistryKey key) {
      // Same type-to-subkey mapping as LoadFromRegistry. A preset saved under one type is found
      // again only by loading with that type, and preset.PresetType must be one of the three
      // handled values.
      RegistryKey profilekey = null;
      switch (preset.PresetType) {
        case PresetType.Basic:
          profilekey = key.CreateSubKey("Basic");
          break;
        case PresetType.Extended:
          profilekey = key.CreateSubKey("Extended");
          break;
        case PresetType.Pro:
          profilekey = key.CreateSubKey("Pro");
          break;
      }
      // Writing ints makes the registry store DWORD values, which matches the int casts in
      // LoadFromRegistry.
      profilekey.SetValue("QualityIndex", preset.QualityIndex);
      profilekey.SetValue("Density", preset.Density);
      // Stored in the Guid's default string form, so new Guid(string) can parse it on load.
      profilekey.SetValue("SelectedPresetId", preset.Id.ToString());

      // Each nozzle type is written as an int named nozzle_<index>_nr; the second entry, for
      // example, becomes nozzle_1_nr. GetNozzlesParams reads back at most indices 0 and 1.
      using (RegistryKey globalKey = profilekey.CreateSubKey("Global")) {
        for (int i = 0; i < preset.Nozzles.Length; i++) {
          // The int cast turns the enum into a DWORD, which the NozzleType cast in
          // GetNozzlesParams expects on load.
          globalKey.SetValue(string.Format("nozzle_{0}_nr", i), (int)preset.Nozzles[i]);
        }
      }

      // The Global subkey is opened a second time for the parameters. Nozzle numbers and global
      // parameters share this key, so no global parameter may be named nozzle_0_nr or nozzle_1_nr.
      using (RegistryKey globalKey = profilekey.CreateSubKey("Global")) {
        foreach (KeyValuePair<string, PresetsValueItem> param in preset.GlobalPresetParams) {
          // Values are only ever set, never deleted. A name dropped from the dictionary keeps its
          // last stored value, but readers look up only the names they list, so such leftovers are
          // ignored on load.
          globalKey.SetValue(param.Key, param.Value.GetValueWithTypeString());
        }
      }
      // adhesion_type also appears among the global parameters. It is therefore stored twice, once
      // under Common and once under Global, and each group reads back its own copy.
      using (RegistryKey commonKey = profilekey.CreateSubKey("Common")) {
        foreach (KeyValuePair<string, PresetsValueItem> param in preset.CommonPresetParams) {
          // Each entry is written as the string from GetValueWithTypeString. The readers cast it
          // back with (string) and hand it to the PresetsValueItem string constructor.
          commonKey.SetValue(param.Key, param.Value.GetValueWithTypeString());
        }
      }
      using (RegistryKey nozzleKey = profilekey.CreateSubKey("Nozzles")) {
        // One numbered subkey is written per dictionary key. A preset built by LoadFromRegistry
        // always has keys 0 and 1, so with one nozzle the subkey 1 is still created but gets no
        // values.
        foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> nozzle in preset.ExtrudersPresetParams) {
          // The subkey name is the extruder index as text, the same name GetExtruderParams opens
          // with i.ToString().
          using (RegistryKey nozzleSubKey = nozzleKey.CreateSubKey(nozzle.Key.ToString())) {
            foreach (KeyValuePair<string, PresetsValueItem> param in nozzle.Value) {
              nozzleSubKey.SetValue(param.Key, param.Value.GetValueWithTypeString());
            }
          }
        }
      }
      using (RegistryKey localKey = profilekey.CreateSubKey("PerMeshGlobal")) {
        // All per-mesh entries are written, including ones that still hold the table default.
        foreach (KeyValuePair<string, PresetsValueItem> param in preset.LocalPresetParams) {
          // Entries whose Value is null are skipped and nothing is written for them. On the next
          // load that name falls back to the per-mesh table default.
          if (param.Value.Value != null) {
            localKey.SetValue(param.Key, param.Value.GetValueWithTypeString());
          }
        }
      }

      // Every child key above was closed by its using block, so only the profile key is left to
      // close.
      profilekey.Close();
    }

    /// <summary>
    /// Builds the per-mesh parameters from a table in Utils rather than a fixed list of names.
    /// Every name in the table appears in the result, with the stored string if one exists and the
    /// table's value otherwise.
    /// </summary>
    private static Dictionary<string, PresetsValueItem> GetLocalParams(RegistryKey perMeshKey, PresetType type, float layerHeight) {
      // Names are matched with LINQ Contains, which compares strings ordinally and
      // case-sensitively, while registry value names are not case-sensitive. A value saved under a
      // name with different casing counts as missing, and the same holds in every reader below.
      string[] localparams = perMeshKey.GetValueNames();
      Dictionary<string, PresetsValueItem> result = new Dictionary<string, PresetsValueItem>();

      // With a type outside the three cases, no table is read and the result stays empty.
      switch (type) {
        case PresetType.Extended:
          // Writes into the shared static table before iterating it, so the default follows the
          // current layer height, and every other reader of the table sees the new value too. For
          // example, a layer height of 0.2 with a frequency of 2 gives 0.4. The write must come
          // before the foreach, because changing a Dictionary while it is enumerated throws.
          Utils.ExtendedPerMeshBaseParams["infill_sparse_thickness"] = layerHeight * Utils.BaseInfillLayersFreq;
          foreach (KeyValuePair<string, object> item in Utils.ExtendedPerMeshBaseParams) {
            if (localparams.Contains(item.Key)) {
              // The (string) cast expects a registry string, as SaveToRegistry writes. A stored
              // value here overrides the computed thickness, even after the layer height changes.
              result.Add(item.Key, new PresetsValueItem((string)perMeshKey.GetValue(item.Key)));
            } else {
              // The table's raw object goes straight into the constructor, including the
              // layer-based thickness set above.
              result.Add(item.Key, new PresetsValueItem(item.Value));
            }
          }
          break;
        // Basic uses the Pro per-mesh table, so both types get the same names and defaults.
        case PresetType.Basic:
        case PresetType.Pro:
          // Same shared-table write as the Extended case, applied to the Pro table used by both
          // Basic and Pro.
          Utils.ProPerMeshBaseParams["infill_sparse_thickness"] = layerHeight * Utils.BaseInfillLayersFreq;
          foreach (KeyValuePair<string, object> item in Utils.ProPerMeshBaseParams) {
            if (localparams.Contains(item.Key)) {
              result.Add(item.Key, new PresetsValueItem((string)perMeshKey.GetValue(item.Key)));
            } else {
              result.Add(item.Key, new PresetsValueItem(item.Value));
            }
          }
          break;
      }
      return result;
    }

    /// <summary>
    /// Reads a few shared options. Basic keeps only support_type_selection, while Extended and Pro
    /// both add adhesion_type ahead of it, with identical code.
    /// </summary>
    private static Dictionary<string, PresetsValueItem> GetCommonParams(RegistryKey commonKey, PresetType type) {
      string[] commonparams = commonKey.GetValueNames();
      Dictionary<string, PresetsValueItem> result = new Dictionary<string, PresetsValueItem>();


      switch (type) {
        case PresetType.Basic:
          // Same read-or-default pattern as everywhere else: if the name is present, the stored
          // string cast with (string) is used; otherwise a default is used.
          if (commonparams.Contains("support_type_selection")) {
            result.Add("support_type_selection", new PresetsValueItem((string)commonKey.GetValue("support_type_selection")));
          } else {
            // This default comes straight from Utils, with no list lookup.
            result.Add("support_type_selection", new PresetsValueItem(Utils.BaseSupportTypeSelection));
          }
          break;
        case PresetType.Extended:
          if (commonparams.Contains("adhesion_type")) {
            result.Add("adhesion_type", new PresetsValueItem((String)commonKey.GetValue("adhesion_type")));
          } else {
            // The default is the PatternName of the entry at index Utils.BaseAdhesionType in
            // SlicingUtils.AdhezionTypesList. That index must stay within the list's range, or
            // every load that needs the default throws.
            result.Add("adhesion_type", new PresetsValueItem((SlicingUtils.AdhezionTypesList)[Utils.BaseAdhesionType].PatternName));
          }

          if (commonparams.Contains("support_type_selection")) {
            result.Add("support_type_selection", new PresetsValueItem((string)commonKey.GetValue("support_type_selection")));
          } else {
            result.Add("support_type_selection", new PresetsValueItem(Utils.BaseSupportTypeSelection));
          }
          break;
        case PresetType.Pro:
          if (commonparams.Contains("adhesion_type")) {
            result.Add("adhesion_type", new PresetsValueItem((string)commonKey.GetValue("adhesion_type")));
          } else {
            result.Add("adhesion_type", new PresetsValueItem((SlicingUtils.AdhezionTypesList)[Utils.BaseAdhesionType].PatternName));
          }

          // Pro repeats the Extended reads name for name, so both types produce the same two
          // entries.
          if (commonparams.Contains("support_type_selection")) {
            result.Add("support_type_selection", new PresetsValueItem((string)commonKey.GetValue("support_type_selection")));
          } else {
            result.Add("support_type_selection", new PresetsValueItem(Utils.BaseSupportTypeSelection));
          }
          break;
      }
      return result;
    }

    /// <summary>
    /// Builds the global parameters in a fixed order for each type. Extended reads layer heights,
    /// support extruders, support type, a single support_z_offset and adhesion. Basic and Pro share
    /// a longer list that splits the offset into roof and bottom offsets and adds spiralize, draft
    /// shield, print order and adaptive layer options.
    /// </summary>
    private static Dictionary<string, PresetsValueItem> GetGlobalParams(RegistryKey globalKey, PresetType type, bool isMultiNozzleType) {
      string[] globalparams = globalKey.GetValueNames();
      Dictionary<string, PresetsValueItem> result = new Dictionary<string, PresetsValueItem>();

      switch (type) {
        case PresetType.Extended:
          // layer_height is added on every path of both branches. LoadFromRegistry relies on this
          // when it reads GlobalPresetParams["layer_height"] without checking.
          if (globalparams.Contains("layer_height")) {
            result.Add("layer_height", new PresetsValueItem((string)globalKey.GetValue("layer_height")));
          } else {
            // The layer height default comes from Utils.BaseLayerHeight, so with no stored value
            // the derived thicknesses also follow that constant.
            result.Add("layer_height", new PresetsValueItem(Utils.BaseLayerHeight));
          }

          if (globalparams.Contains("layer_height_0")) {
            result.Add("layer_height_0", new PresetsValueItem((string)globalKey.GetValue("layer_height_0")));
          } else {
            result.Add("layer_height_0", new PresetsValueItem(Utils.BaseFirstLayerHeight));
          }

          // With one nozzle, the stored extruder number is ignored and the Utils default is always
          // used. A value saved while two nozzles were configured therefore does not carry over
          // into a single-nozzle load.
          if (isMultiNozzleType) {
            if (globalparams.Contains("support_extruder_nr")) {
              result.Add("support_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_extruder_nr")));
            } else {
              result.Add("support_extruder_nr", new PresetsValueItem(Utils.BaseSupportExtruderNozzle));
            }
          } else {
            result.Add("support_extruder_nr", new PresetsValueItem(Utils.BaseSupportExtruderNozzle));
          }

          // The four support interface extruder numbers follow the same rule: they are read when
          // there are several nozzles and are always defaults otherwise.
          if (isMultiNozzleType) {
            if (globalparams.Contains("support_roof_extruder_nr")) {
              result.Add("support_roof_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_roof_extruder_nr")));
            } else {
              result.Add("support_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportRoofExtruderNozzle));
            }

            if (globalparams.Contains("support_under_roof_extruder_nr")) {
              result.Add("support_under_roof_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_under_roof_extruder_nr")));
            } else {
              result.Add("support_under_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportUnderRoofExtruderNozzle));
            }

            if (globalparams.Contains("support_above_bottom_extruder_nr")) {
              result.Add("support_above_bottom_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_above_bottom_extruder_nr")));
            } else {
              result.Add("support_above_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportAboveBottomExtruderNozzle));
            }

            if (globalparams.Contains("support_bottom_extruder_nr")) {
              result.Add("support_bottom_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_bottom_extruder_nr")));
            } else {
              result.Add("support_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportBottomExtruderNozzle));
            }
          } else {
            // Single-nozzle defaults are used even if values with these names exist under Global.
            result.Add("support_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportRoofExtruderNozzle));
            result.Add("support_under_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportUnderRoofExtruderNozzle));
            result.Add("support_above_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportAboveBottomExtruderNozzle));
            result.Add("support_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportBottomExtruderNozzle));
          }

          if (globalparams.Contains("support_type")) {
            result.Add("support_type", new PresetsValueItem((string)globalKey.GetValue("support_type")));
          } else {
            // Like the adhesion default, this indexes SlicingUtils.SupportTypesList with
            // Utils.BaseSupportType and keeps the entry's PatternName.
            result.Add("support_type", new PresetsValueItem((SlicingUtils.SupportTypesList)[Utils.BaseSupportType].PatternName));
          }

          if (globalparams.Contains("support_z_offset")) {
            result.Add("support_z_offset", new PresetsValueItem((string)globalKey.GetValue("support_z_offset")));
          } else {
            // Extended keeps one z offset named support_z_offset. Basic and Pro keep
            // support_z_roof_offset and support_z_bottom_offset instead, so switching type does
            // not carry this value over.
            result.Add("support_z_offset", new PresetsValueItem(Utils.BaseSupport_Z_Distance));
          }
          // adhesion_extruder_nr follows the same single-nozzle rule as the support extruders.
          if (isMultiNozzleType) {
            if (globalparams.Contains("adhesion_extruder_nr")) {
              result.Add("adhesion_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("adhesion_extruder_nr")));
            } else {
              result.Add("adhesion_extruder_nr", new PresetsValueItem(Utils.BaseAdhesionExtruderNozzle));
            }
          } else {
            result.Add("adhesion_extruder_nr", new PresetsValueItem(Utils.BaseAdhesionExtruderNozzle));
          }

          if (globalparams.Contains("adhesion_type")) {
            result.Add("adhesion_type", new PresetsValueItem((string)globalKey.GetValue("adhesion_type")));
          } else {
            result.Add("adhesion_type", new PresetsValueItem((SlicingUtils.AdhezionTypesList)[Utils.BaseAdhesionType].PatternName));
          }
          break;
        case PresetType.Basic:
        case PresetType.Pro:
          // Basic and Pro share this whole list, so both produce identical names and defaults here
          // and differ only in the subkey they are stored under.
          if (globalparams.Contains("layer_height")) {
            result.Add("layer_height", new PresetsValueItem((string)globalKey.GetValue("layer_height")));
          } else {
            result.Add("layer_height", new PresetsValueItem(Utils.BaseLayerHeight));
          }

          if (globalparams.Contains("layer_height_0")) {
            result.Add("layer_height_0", new PresetsValueItem((string)globalKey.GetValue("layer_height_0")));
          } else {
            result.Add("layer_height_0", new PresetsValueItem(Utils.BaseFirstLayerHeight));
          }


          // Same single-nozzle rule for the main support extruder as in the Extended branch.
          if (isMultiNozzleType) {
            if (globalparams.Contains("support_extruder_nr")) {
              result.Add("support_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_extruder_nr")));
            } else {
              result.Add("support_extruder_nr", new PresetsValueItem(Utils.BaseSupportExtruderNozzle));
            }
          } else {
            result.Add("support_extruder_nr", new PresetsValueItem(Utils.BaseSupportExtruderNozzle));
          }

          if (globalparams.Contains("support_type")) {
            result.Add("support_type", new PresetsValueItem((string)globalKey.GetValue("support_type")));
          } else {
            result.Add("support_type", new PresetsValueItem((SlicingUtils.SupportTypesList)[Utils.BaseSupportType].PatternName));
          }

          // The interface extruders follow support_type here, but readers look names up one by
          // one, so insertion order does not affect loading.
          if (isMultiNozzleType) {
            if (globalparams.Contains("support_roof_extruder_nr")) {
              result.Add("support_roof_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_roof_extruder_nr")));
            } else {
              result.Add("support_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportRoofExtruderNozzle));
            }

            if (globalparams.Contains("support_under_roof_extruder_nr")) {
              result.Add("support_under_roof_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_under_roof_extruder_nr")));
            } else {
              result.Add("support_under_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportUnderRoofExtruderNozzle));
            }

            if (globalparams.Contains("support_above_bottom_extruder_nr")) {
              result.Add("support_above_bottom_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_above_bottom_extruder_nr")));
            } else {
              result.Add("support_above_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportAboveBottomExtruderNozzle));
            }

            if (globalparams.Contains("support_bottom_extruder_nr")) {
              result.Add("support_bottom_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("support_bottom_extruder_nr")));
            } else {
              result.Add("support_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportBottomExtruderNozzle));
            }
          } else {
            // Single-nozzle presets always get the four interface extruder defaults.
            result.Add("support_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportRoofExtruderNozzle));
            result.Add("support_under_roof_extruder_nr", new PresetsValueItem(Utils.BaseSupportUnderRoofExtruderNozzle));
            result.Add("support_above_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportAboveBottomExtruderNozzle));
            result.Add("support_bottom_extruder_nr", new PresetsValueItem(Utils.BaseSupportBottomExtruderNozzle));
          }


          // The roof and bottom distances are kept separately. Their defaults are
          // Utils.BaseSupportTopDistance and Utils.BaseSupportBottomDistance.
          if (globalparams.Contains("support_z_roof_offset")) {
            result.Add("support_z_roof_offset", new PresetsValueItem((string)globalKey.GetValue("support_z_roof_offset")));
          } else {
            result.Add("support_z_roof_offset", new PresetsValueItem(Utils.BaseSupportTopDistance));
          }

          if (globalparams.Contains("support_z_bottom_offset")) {
            result.Add("support_z_bottom_offset", new PresetsValueItem((string)globalKey.GetValue("support_z_bottom_offset")));
          } else {
            result.Add("support_z_bottom_offset", new PresetsValueItem(Utils.BaseSupportBottomDistance));
          }

          if (isMultiNozzleType) {
            if (globalparams.Contains("adhesion_extruder_nr")) {
              result.Add("adhesion_extruder_nr", new PresetsValueItem((string)globalKey.GetValue("adhesion_extruder_nr")));
            } else {
              result.Add("adhesion_extruder_nr", new PresetsValueItem(Utils.BaseAdhesionExtruderNozzle));
            }
          } else {
            result.Add("adhesion_extruder_nr", new PresetsValueItem(Utils.BaseAdhesionExtruderNozzle));
          }

          // adhesion_type is read from Global here, apart from the copy GetCommonParams reads from
          // Common.
          if (globalparams.Contains("adhesion_type")) {
            result.Add("adhesion_type", new PresetsValueItem((string)globalKey.GetValue("adhesion_type")));
          } else {
            result.Add("adhesion_type", new PresetsValueItem((SlicingUtils.AdhezionTypesList)[Utils.BaseAdhesionType].PatternName));
          }

          // These two are always set from defaults and never read back, even though SaveToRegistry
          // writes them, so a stored value has no effect on the next load.
          result.Add("magic_spiralize", new PresetsValueItem(Utils.BaseMagicSpiralize));
          result.Add("smooth_spiralized_contours", new PresetsValueItem(Utils.BaseSmoothContours));

          // The draft shield, print order and adaptive layer options below all use the
          // read-or-default pattern.
          if (globalparams.Contains("draft_shield_enabled")) {
            result.Add("draft_shield_enabled", new PresetsValueItem((string)globalKey.GetValue("draft_shield_enabled")));
          } else {
            result.Add("draft_shield_enabled", new PresetsValueItem(Utils.BaseDraftShieldEnabled));
          }

          if (globalparams.Contains("draft_shield_dist")) {
            result.Add("draft_shield_dist", new PresetsValueItem((string)globalKey.GetValue("draft_shield_dist")));
          } else {
            result.Add("draft_shield_dist", new PresetsValueItem(Utils.BaseDraftShieldDist));
          }

          if (globalparams.Contains("draft_shield_height")) {
            result.Add("draft_shield_height", new PresetsValueItem((string)globalKey.GetValue("draft_shield_height")));
          } else {
            result.Add("draft_shield_height", new PresetsValueItem(Utils.BaseDraftShieldHeight));
          }

          if (globalparams.Contains("magic_print_order")) {
            result.Add("magic_print_order", new PresetsValueItem((string)globalKey.GetValue("magic_print_order")));
          } else {
            // The print order default indexes SlicingUtils.PrintOrderList with
            // Utils.BaseMagicPrintOrder and keeps the entry's PatternName.
            result.Add("magic_print_order", new PresetsValueItem((SlicingUtils.PrintOrderList)[Utils.BaseMagicPrintOrder].PatternName));
          }

          // The four adaptive layer height values are read independently. No check here ties the
          // variation, step or threshold to each other or to layer_height.
          if (globalparams.Contains("adaptive_layer_height_enabled")) {
            result.Add("adaptive_layer_height_enabled", new PresetsValueItem((string)globalKey.GetValue("adaptive_layer_height_enabled")));
          } else {
            result.Add("adaptive_layer_height_enabled", new PresetsValueItem(Utils.BaseAdaptiveLayerHeightEnabled));
          }

          if (globalparams.Contains("adaptive_layer_height_variation")) {
            result.Add("adaptive_layer_height_variation", new PresetsValueItem((string)globalKey.GetValue("adaptive_layer_height_variation")));
          } else {
            result.Add("adaptive_layer_height_variation", new PresetsValueItem(Utils.BaseAdaptiveLayerHeightVariation));
          }

          if (globalparams.Contains("adaptive_layer_height_variation_step")) {
            result.Add("adaptive_layer_height_variation_step", new PresetsValueItem((string)globalKey.GetValue("adaptive_layer_height_variation_step")));
          } else {
            result.Add("adaptive_layer_height_variation_step", new PresetsValueItem(Utils.BaseAdaptiveLayerHeightVariationStep));
          }

          if (globalparams.Contains("adaptive_layer_height_threshold")) {
            result.Add("adaptive_layer_height_threshold", new PresetsValueItem((string)globalKey.GetValue("adaptive_layer_height_threshold")));
          } else {
            result.Add("adaptive_layer_height_threshold", new PresetsValueItem(Utils.BaseAdaptiveLayerHeightThreshold));
          }
          break;
      }
      // Empty for a type outside the three cases.
      return result;
    }
    /// <summary>
    /// Returns one nozzle type per nozzle: two entries when isMultiNozzleType is set, one
    /// otherwise. A stored nozzle_1_nr is ignored in single-nozzle mode.
    /// </summary>
    private static NozzleType[] GetNozzlesParams(RegistryKey nozzlesKey, bool isMultiNozzleType) {
      NozzleType[] result = null;
      string[] nozzlesparams = nozzlesKey.GetValueNames();
      if (isMultiNozzleType) {
        result = new NozzleType[2];
        if (nozzlesparams.Contains("nozzle_0_nr")) {
          // The cast expects the integer SaveToRegistry writes; a string stored under this name
          // throws InvalidCastException.
          result[0] = (NozzleType)nozzlesKey.GetValue("nozzle_0_nr");
        } else {
          // Each missing entry gets Utils.BaseNozzleType cast to NozzleType, so with no stored
          // data both nozzles start with the same type.
          result[0] = (NozzleType)Utils.BaseNozzleType;
        }
        if (nozzlesparams.Contains("nozzle_1_nr")) {
          result[1] = (NozzleType)nozzlesKey.GetValue("nozzle_1_nr");
        } else {
          result[1] = (NozzleType)Utils.BaseNozzleType;
        }
      } else {
        // Single-nozzle presets get a one-element array, which SaveToRegistry writes back as
        // nozzle_0_nr only.
        result = new NozzleType[1];
        if (nozzlesparams.Contains("nozzle_0_nr")) {
          result[0] = (NozzleType)nozzlesKey.GetValue("nozzle_0_nr");
        } else {
          result[0] = (NozzleType)Utils.BaseNozzleType;
        }
      }
      return result;
    }
    /// <summary>
    /// Builds per-extruder parameters keyed by extruder index. The result always holds dictionaries
    /// for 0 and 1, but only the first extRange indices are filled, so with one nozzle, index 1 is
    /// an empty dictionary rather than missing.
    /// </summary>
    private static Dictionary<int, Dictionary<string, PresetsValueItem>> GetExtruderParams(RegistryKey nozzlesKey, PresetType type, float layerHeight, bool isMultiNozzleType) {

      Dictionary<int, Dictionary<string, PresetsValueItem>> result = new Dictionary<int, Dictionary<string, PresetsValueItem>>(){
        { 0, new Dictionary<string, PresetsValueItem>()},
        { 1, new Dictionary<string, PresetsValueItem>()}
      };
      // Either 1 or 2. With isMultiNozzleType false, the loop makes one pass and fills only
      // result[0].
      int extRange = isMultiNozzleType ? 2 : 1;

      switch (type) {
        case PresetType.Extended:
          for (int i = 0; i < extRange; i++) {
            // CreateSubKey opens or creates the numbered subkey, so an extruder that was never
            // saved gets all defaults.
            RegistryKey extKey = nozzlesKey.CreateSubKey(i.ToString());
            string[] extuderparams = extKey.GetValueNames();

            // Every name uses the stored string if present and a Utils default otherwise. Defaults
            // do not depend on the extruder index, so both extruders start identical.
            if (extuderparams.Contains("support_wall_count")) {
              result[i].Add("support_wall_count", new PresetsValueItem((string)extKey.GetValue("support_wall_count")));
            } else {
              result[i].Add("support_wall_count", new PresetsValueItem(Utils.BaseSupportWallCount));
            }

            if (extuderparams.Contains("support_roof_wall_count")) {
              result[i].Add("support_roof_wall_count", new PresetsValueItem((string)extKey.GetValue("support_roof_wall_count")));
            } else {
              // In Extended, all four interface wall counts default to
              // Utils.BaseSupportInterfaceWallCountOneNozzle, whatever isMultiNozzleType says.
              result[i].Add("support_roof_wall_count", new PresetsValueItem(Utils.BaseSupportInterfaceWallCountOneNozzle));
            }

            if (extuderparams.Contains("support_under_roof_wall_count")) {
              result[i].Add("support_under_roof_wall_count", new PresetsValueItem((string)extKey.GetValue("support_under_roof_wall_count")));
            } else {
              result[i].Add("support_under_roof_wall_count", new PresetsValueItem(Utils.BaseSupportInterfaceWallCountOneNozzle));
            }

            if (extuderparams.Contains("support_above_bottom_wall_count")) {
              result[i].Add("support_above_bottom_wall_count", new PresetsValueItem((string)extKey.GetValue("support_above_bottom_wall_count")));
            } else {
              result[i].Add("support_above_bottom_wall_count", new PresetsValueItem(Utils.BaseSupportInterfaceWallCountOneNozzle));
            }

            if (extuderparams.Contains("support_bottom_wall_count")) {
              result[i].Add("support_bottom_wall_count", new PresetsValueItem((string)extKey.GetValue("support_bottom_wall_count")));
            } else {
              result[i].Add("support_bottom_wall_count", new PresetsValueItem(Utils.BaseSupportInterfaceWallCountOneNozzle));
            }

            if (extuderparams.Contains("support_line_width")) {
              result[i].Add("support_line_width", new PresetsValueItem((string)extKey.GetValue("support_line_width")));
            } else {
              result[i].Add("support_line_width", new PresetsValueItem(Utils.BaseSupportLineWidth));
            }

            if (extuderparams.Contains("support_infill_rate")) {
              result[i].Add("support_infill_rate", new PresetsValueItem((string)extKey.GetValue("support_infill_rate")));
            } else {
              result[i].Add("support_infill_rate", new PresetsValueItem(Utils.BaseSupportInfillRate));
            }

            // Extended keeps one line width and one offset for all support interfaces. Basic and
            // Pro store them per interface layer instead.
            if (extuderparams.Contains("support_interface_line_width")) {
              result[i].Add("support_interface_line_width", new PresetsValueItem((string)extKey.GetValue("support_interface_line_width")));
            } else {
              result[i].Add("support_interface_line_width", new PresetsValueItem(Utils.BaseSupportInterfaceLineWidth));
            }

            if (extuderparams.Contains("support_interface_offset")) {
              result[i].Add("support_interface_offset", new PresetsValueItem((string)extKey.GetValue("support_interface_offset")));
            } else {
              result[i].Add("support_interface_offset", new PresetsValueItem(Utils.BaseSupportInterfaceOffset));
            }

            if (extuderparams.Contains("support_roof_density")) {
              result[i].Add("support_roof_density", new PresetsValueItem((string)extKey.GetValue("support_roof_density")));
            } else {
              result[i].Add("support_roof_density", new PresetsValueItem(Utils.BaseSupportRoofDensity));
            }

            if (extuderparams.Contains("support_roof_angles")) {
              result[i].Add("support_roof_angles", new PresetsValueItem((string)extKey.GetValue("support_roof_angles")));
            } else {
              // Roof and bottom angles share the same default.
              result[i].Add("support_roof_angles", new PresetsValueItem(Utils.BaseSupportInterfaceInfillAnglesOneNozzle));
            }

            if (extuderparams.Contains("support_bottom_angles")) {
              result[i].Add("support_bottom_angles", new PresetsValueItem((string)extKey.GetValue("support_bottom_angles")));
            } else {
              result[i].Add("support_bottom_angles", new PresetsValueItem(Utils.BaseSupportInterfaceInfillAnglesOneNozzle));
            }

            if (extuderparams.Contains("skirt_brim_line_width")) {
              result[i].Add("skirt_brim_line_width", new PresetsValueItem((string)extKey.GetValue("skirt_brim_line_width")));
            } else {
              result[i].Add("skirt_brim_line_width", new PresetsValueItem(Utils.BaseSkirtBrimLineWidth));
            }

            if (extuderparams.Contains("skirt_gap")) {
              result[i].Add("skirt_gap", new PresetsValueItem((string)extKey.GetValue("skirt_gap")));
            } else {
              result[i].Add("skirt_gap", new PresetsValueItem(Utils.BaseSkirtGap));
            }

            // Skirt, brim and raft values are stored per extruder, so each nozzle can keep its
            // own.
            if (extuderparams.Contains("brim_width")) {
              result[i].Add("brim_width", new PresetsValueItem((string)extKey.GetValue("brim_width")));
            } else {
              result[i].Add("brim_width", new PresetsValueItem(Utils.BaseBrimWidth));
            }

            if (extuderparams.Contains("raft_surface_line_width")) {
              result[i].Add("raft_surface_line_width", new PresetsValueItem((string)extKey.GetValue("raft_surface_line_width")));
            } else {
              result[i].Add("raft_surface_line_width", new PresetsValueItem(Utils.BaseRaftSurfaceLineWidth));
            }

            if (extuderparams.Contains("raft_margin")) {
              result[i].Add("raft_margin", new PresetsValueItem((string)extKey.GetValue("raft_margin")));
            } else {
              result[i].Add("raft_margin", new PresetsValueItem(Utils.BaseRaftMargin));
            }

            if (extuderparams.Contains("raft_airgap")) {
              result[i].Add("raft_airgap", new PresetsValueItem((string)extKey.GetValue("raft_airgap")));
            } else {
              result[i].Add("raft_airgap", new PresetsValueItem(Utils.BaseRaftAirgap));
            }

            if (extuderparams.Contains("brim_outside_only")) {
              result[i].Add("brim_outside_only", new PresetsValueItem((string)extKey.GetValue("brim_outside_only")));
            } else {
              result[i].Add("brim_outside_only", new PresetsValueItem(Utils.BaseBrimOutsideOnly));
            }

            if (extuderparams.Contains("layer_0_z_overlap")) {
              result[i].Add("layer_0_z_overlap", new PresetsValueItem((string)extKey.GetValue("layer_0_z_overlap")));
            } else {
              // layer_0_z_overlap defaults to Utils.BaseRaftZOverlap in both branches.
              result[i].Add("layer_0_z_overlap", new PresetsValueItem(Utils.BaseRaftZOverlap));
            }

            if (extuderparams.Contains("support_offset")) {
              result[i].Add("support_offset", new PresetsValueItem((string)extKey.GetValue("support_offset")));
            } else {
              result[i].Add("support_offset", new PresetsValueItem(Utils.BaseSupportOffset));
            }
          }
          break;
        case PresetType.Basic:
        case PresetType.Pro:
          // Basic and Pro share this longer list, which adds patterns, offsets, densities, line
          // widths and wall counts for each support interface layer.
          for (int i = 0; i < extRange; i++) {
            // Same numbered subkey and open-or-create rule as in the Extended branch.
            RegistryKey extKey = nozzlesKey.CreateSubKey(i.ToString());
            string[] extuderparams = extKey.GetValueNames();

            if (extuderparams.Contains("support_infill_sparse_thickness")) {
              result[i].Add("support_infill_sparse_thickness", new PresetsValueItem((string)extKey.GetValue("support_infill_sparse_thickness")));
            } else {
              // The only layer-based default: layerHeight times Utils.BaseSupportInfillFreq, so a
              // layer height of 0.2 with a frequency of 3 gives 0.6. A stored value always wins,
              // even after the layer height changes.
              result[i].Add("support_infill_sparse_thickness", new PresetsValueItem(layerHeight * Utils.BaseSupportInfillFreq));
            }

            if (extuderparams.Contains("support_wall_count")) {
              result[i].Add("support_wall_count", new PresetsValueItem((string)extKey.GetValue("support_wall_count")));
            } else {
              result[i].Add("support_wall_count", new PresetsValueItem(Utils.BaseSupportWallCount));
            }

            if (extuderparams.Contains("support_line_width")) {
              result[i].Add("support_line_width", new PresetsValueItem((string)extKey.GetValue("support_line_width")));
            } else {
              result[i].Add("support_line_width", new PresetsValueItem(Utils.BaseSupportLineWidth));
            }

            if (extuderparams.Contains("support_infill_rate")) {
              result[i].Add("support_infill_rate", new PresetsValueItem((string)extKey.GetValue("support_infill_rate")));
            } else {
              result[i].Add("support_infill_rate", new PresetsValueItem(Utils.BaseSupportInfillRate));
            }

            if (extuderparams.Contains("support_pattern")) {
              result[i].Add("support_pattern", new PresetsValueItem((string)extKey.GetValue("support_pattern")));
            } else {
              // Pattern defaults are PatternName strings taken by index from SlicingUtils lists,
              // and each Utils index must lie inside its list.
              result[i].Add("support_pattern", new PresetsValueItem((SlicingUtils.SupportPatternsList)[Utils.BaseSupportPattern].PatternName));
            }

            if (extuderparams.Contains("support_roof_angles")) {
              result[i].Add("support_roof_angles", new PresetsValueItem((string)extKey.GetValue("support_roof_angles")));
            } else {
              result[i].Add("support_roof_angles", new PresetsValueItem(Utils.BaseSupportInterfaceInfillAnglesOneNozzle));
            }

            if (extuderparams.Contains("support_bottom_angles")) {
              result[i].Add("support_bottom_angles", new PresetsValueItem((string)extKey.GetValue("support_bottom_angles")));
            } else {
              result[i].Add("support_bottom_angles", new PresetsValueItem(Utils.BaseSupportInterfaceInfillAnglesOneNozzle));
            }

            if (extuderparams.Contains("support_initial_layer_pattern")) {
              result[i].Add("support_initial_layer_pattern", new PresetsValueItem((string)extKey.GetValue("support_initial_layer_pattern")));
            } else {
              result[i].Add("support_initial_layer_pattern", new PresetsValueItem((SlicingUtils.SupportInitialLayerPatternsList)[Utils.BaseSupportInitialLayerPattern].PatternName));
            }

            if (extuderparams.Contains("support_roof_offset")) {
              result[i].Add("support_roof_offset", new PresetsValueItem((string)extKey.GetValue("support_roof_offset")));
            } else {
              result[i].Add("support_roof_offset", new PresetsValueItem(Utils.BaseSupportRoofOffset));
            }

            if (extuderparams.Contains("support_roof_density")) {
              result[i].Add("support_roof_density", new PresetsValueItem((string)extKey.GetValue("support_roof_density")));
            } else {
              result[i].Add("support_roof_density", new PresetsValueItem(Utils.BaseSupportRoofDensity));
            }

            if (extuderparams.Contains("support_roof_line_width")) {
              result[i].Add("support_roof_line_width", new PresetsValueItem((string)extKey.GetValue("support_roof_line_width")));
            } else {
              result[i].Add("support_roof_line_width", new PresetsValueItem(Utils.BaseSupportRoofLineWidth));
            }

            if (extuderparams.Contains("support_roof_wall_count")) {
              result[i].Add("support_roof_wall_count", new PresetsValueItem((string)extKey.GetValue("support_roof_wall_count")));
            } else {
              // Unlike Extended, each interface layer has its own wall count default here, such as
              // Utils.BaseSupportRoofWallCount.
              result[i].Add("support_roof_wall_count", new PresetsValueItem(Utils.BaseSupportRoofWallCount));
            }

            if (extuderparams.Contains("support_roof_pattern")) {
              result[i].Add("support_roof_pattern", new PresetsValueItem((string)extKey.GetValue("support_roof_pattern")));
            } else {
              // Roof, under-roof, above-bottom and bottom patterns all index
              // SlicingUtils.SupportInterfacePatternsList, each with its own Utils index.
              result[i].Add("support_roof_pattern", new PresetsValueItem((SlicingUtils.SupportInterfacePatternsList)[Utils.BaseSupportRoofPattern].PatternName));
            }

            if (extuderparams.Contains("support_under_roof_line_width")) {
              result[i].Add("support_under_roof_line_width", new PresetsValueItem((string)extKey.GetValue("support_under_roof_line_width")));
            } else {
              result[i].Add("support_under_roof_line_width", new PresetsValueItem(Utils.BaseSupportUnderRoofLineWidth));
            }

            if (extuderparams.Contains("support_under_roof_wall_count")) {
              result[i].Add("support_under_roof_wall_count", new PresetsValueItem((string)extKey.GetValue("support_under_roof_wall_count")));
            } else {
              result[i].Add("support_under_roof_wall_count", new PresetsValueItem(Utils.BaseSupportUnderRoofWallCount));
            }

            if (extuderparams.Contains("support_under_roof_pattern")) {
              result[i].Add("support_under_roof_pattern", new PresetsValueItem((string)extKey.GetValue("support_under_roof_pattern")));
            } else {
              result[i].Add("support_under_roof_pattern", new PresetsValueItem((SlicingUtils.SupportInterfacePatternsList)[Utils.BaseSupportUnderRoofPattern].PatternName));
            }

            if (extuderparams.Contains("support_bottom_offset")) {
              result[i].Add("support_bottom_offset", new PresetsValueItem((string)extKey.GetValue("support_bottom_offset")));
            } else {
              result[i].Add("support_bottom_offset", new PresetsValueItem(Utils.BaseSupportBottomOffset));
            }

            // The bottom density has its own default, Utils.BaseSupportBottomDensity, separate
            // from the roof density above.
            if (extuderparams.Contains("support_bottom_density")) {
              result[i].Add("support_bottom_density", new PresetsValueItem((string)extKey.GetValue("support_bottom_density")));
            } else {
              result[i].Add("support_bottom_density", new PresetsValueItem(Utils.BaseSupportBottomDensity));
            }

            if (extuderparams.Contains("support_above_bottom_line_width")) {
              result[i].Add("support_above_bottom_line_width", new PresetsValueItem((string)extKey.GetValue("support_above_bottom_line_width")));
            } else {
              result[i].Add("support_above_bottom_line_width", new PresetsValueItem(Utils.BaseSupportAboveBottomLineWidth));
            }

            if (extuderparams.Contains("support_above_bottom_wall_count")) {
              result[i].Add("support_above_bottom_wall_count", new PresetsValueItem((string)extKey.GetValue("support_above_bottom_wall_count")));
            } else {
              result[i].Add("support_above_bottom_wall_count", new PresetsValueItem(Utils.BaseSupportAboveBottomWallCount));
            }

            if (extuderparams.Contains("support_above_bottom_pattern")) {
              result[i].Add("support_above_bottom_pattern", new PresetsValueItem((string)extKey.GetValue("support_above_bottom_pattern")));
            } else {
              result[i].Add("support_above_bottom_pattern", new PresetsValueItem((SlicingUtils.SupportInterfacePatternsList)[Utils.BaseSupportAboveBottomPattern].PatternName));
            }

            if (extuderparams.Contains("support_bottom_line_width")) {
              result[i].Add("support_bottom_line_width", new PresetsValueItem((string)extKey.GetValue("support_bottom_line_width")));
            } else {
              result[i].Add("support_bottom_line_width", new PresetsValueItem(Utils.BaseSupportBottomLineWidth));
            }

            if (extuderparams.Contains("support_bottom_wall_count")) {
              result[i].Add("support_bottom_wall_count", new PresetsValueItem((string)extKey.GetValue("support_bottom_wall_count")));
            } else {
              result[i].Add("support_bottom_wall_count", new PresetsValueItem(Utils.BaseSupportBottomWallCount));
            }

            if (extuderparams.Contains("support_bottom_pattern")) {
              result[i].Add("support_bottom_pattern", new PresetsValueItem((string)extKey.GetValue("support_bottom_pattern")));
            } else {
              result[i].Add("support_bottom_pattern", new PresetsValueItem((SlicingUtils.SupportInterfacePatternsList)[Utils.BaseSupportBottomPattern].PatternName));
            }

            // From here on, the skirt, brim, raft and support_offset names and defaults match the
            // Extended branch.
            if (extuderparams.Contains("skirt_brim_line_width")) {
              result[i].Add("skirt_brim_line_width", new PresetsValueItem((string)extKey.GetValue("skirt_brim_line_width")));
            } else {
              result[i].Add("skirt_brim_line_width", new PresetsValueItem(Utils.BaseSkirtBrimLineWidth));
            }

            if (extuderparams.Contains("skirt_gap")) {
              result[i].Add("skirt_gap", new PresetsValueItem((string)extKey.GetValue("skirt_gap")));
            } else {
              result[i].Add("skirt_gap", new PresetsValueItem(Utils.BaseSkirtGap));
            }

            if (extuderparams.Contains("brim_width")) {
              result[i].Add("brim_width", new PresetsValueItem((string)extKey.GetValue("brim_width")));
            } else {
              result[i].Add("brim_width", new PresetsValueItem(Utils.BaseBrimWidth));
            }

            if (extuderparams.Contains("raft_surface_line_width")) {
              result[i].Add("raft_surface_line_width", new PresetsValueItem((string)extKey.GetValue("raft_surface_line_width")));
            } else {
              result[i].Add("raft_surface_line_width", new PresetsValueItem(Utils.BaseRaftSurfaceLineWidth));
            }

            if (extuderparams.Contains("raft_margin")) {
              result[i].Add("raft_margin", new PresetsValueItem((string)extKey.GetValue("raft_margin")));
            } else {
              result[i].Add("raft_margin", new PresetsValueItem(Utils.BaseRaftMargin));
            }

            if (extuderparams.Contains("raft_airgap")) {
              result[i].Add("raft_airgap", new PresetsValueItem((string)extKey.GetValue("raft_airgap")));
            } else {
              result[i].Add("raft_airgap", new PresetsValueItem(Utils.BaseRaftAirgap));
            }

            if (extuderparams.Contains("brim_outside_only")) {
              result[i].Add("brim_outside_only", new PresetsValueItem((string)extKey.GetValue("brim_outside_only")));
            } else {
              result[i].Add("brim_outside_only", new PresetsValueItem(Utils.BaseBrimOutsideOnly));
            }

            if (extuderparams.Contains("layer_0_z_overlap")) {
              result[i].Add("layer_0_z_overlap", new PresetsValueItem((string)extKey.GetValue("layer_0_z_overlap")));
            } else {
              result[i].Add("layer_0_z_overlap", new PresetsValueItem(Utils.BaseRaftZOverlap));
            }

            // support_offset is the last name added for each extruder in both branches.
            if (extuderparams.Contains("support_offset")) {
              result[i].Add("support_offset", new PresetsValueItem((string)extKey.GetValue("support_offset")));
            } else {
              result[i].Add("support_offset", new PresetsValueItem(Utils.BaseSupportOffset));
            }
          }
          break;
      }

      // For a type outside the three cases, both dictionaries come back empty.
      return result;
    }
  }
}
