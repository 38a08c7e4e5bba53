/*
 * Rebuilds the slicing settings on this tab from one chosen layer height, and holds the helpers
 * that show, hide or enable the adhesion and support controls. CalculateParamsFromLayerHeight
 * works out line widths and infill layer counts from the layer height and each nozzle's diameter.
 * It sets the fixed base values on the controls and reports each one through GlobalValueChanged,
 * LocalValueChanged, NozzleValueChanged or NozzleIndexChanged. It then writes width and infill
 * values into every mesh and shell override dictionary of the tree. Last, it folds those values
 * back into the root dictionary, which decides whether each width and infill control shows one
 * number or mixed mode.
 */
using LidorSystems.IntegralUI.Lists;
using PolygonX.model;
using PolygonX.Properties;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixSemiPro
{
  public partial class VelraNixSemiProTab : UserControl
  {
    /// <summary>
    /// Applies either the draft preset (isDraft true) or the strength preset to the whole tab,
    /// using the layer height picked by layerIndex. tree.Nodes[0] must be the root node: its Tag is
    /// the global settings dictionary, and each child's Tag is an STL whose override dictionaries
    /// already hold the width and infill keys.
    /// </summary>
    public void CalculateParamsFromLayerHeight(
      int layerIndex,
      bool isDraft,
      TreeListView tree)
    {
      // Drawing is resumed only at the very end, so any new early return has to call ResumeDrawing
      // first.
      ControlHelper.SuspendDrawing(this);
      // The height table is read from its far end: index 0 gives the last entry, and index
      // Length-1 gives the first.
      float l = SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1];
      // Nozzle diameters are stored in hundredths of a millimetre, so a stored 40 becomes 0.4.
      float num1 = (float) this.nozzlesDict[0] / 100f;
      float num2 = num1;
      // On a single-nozzle machine the second nozzle gets the first nozzle's diameter, so every
      // nozzle-2 value below equals its nozzle-1 value.
      if (this.isMultiNozzleType)
        num2 = (float) this.nozzlesDict[(byte) 1] / 100f;
      // Line width for a diameter d is 2.22·l²/d − 2.22·l + 1.66·d, because the middle term's d/d
      // cancels. For d = 0.4 and l = 0.2 this is 0.222 − 0.444 + 0.664 = 0.442.
      float val1 = 2.22f / num1 * l * l - 2.22f * num1 / num1 * l + 1.66f * num1;
      float val2 = 2.22f / num2 * l * l - 2.22f * num2 / num2 * l + 1.66f * num2;
      // The faster infill layer frequency is used only for drafts whose layer is thinner than 0.35
      // of the nozzle diameter. For a 0.4 nozzle that means layers under 0.14; val3 is the same
      // test for the second nozzle.
      float num4 = isDraft && (double) l < 0.35 * (double) num1 ? Utils.BaseFastInfillLayersFreq : Utils.BaseInfillLayersFreq;
      float val3 = isDraft && (double) l < 0.35 * (double) num2 ? Utils.BaseFastInfillLayersFreq : Utils.BaseInfillLayersFreq;
      // Each control is set with its handler unhooked, and the event is then raised by hand.
      // Listeners still get the new value, but global_ValueChanged does not run, so
      // StandardPresetChanged is not raised while the preset is being applied.
      this.layerHeight.ValueChanged -= new EventHandler(this.global_ValueChanged);
      this.layerHeight.Value = (Decimal) l;
      this.GlobalValueChanged?.Invoke(this.layerHeight.Tag, (float) this.layerHeight.Value);
      this.layerHeight.ValueChanged += new EventHandler(this.global_ValueChanged);
      this.firstLayerHeight.ValueChanged -= new EventHandler(this.global_ValueChanged);
      // The first layer is given the same height as every other layer.
      this.firstLayerHeight.Value = (Decimal) l;
      this.GlobalValueChanged?.Invoke(this.firstLayerHeight.Tag, (float) this.firstLayerHeight.Value);
      this.firstLayerHeight.ValueChanged += new EventHandler(this.global_ValueChanged);
      // Infill angles have no control on this tab, so the base angles are sent straight to
      // listeners.
      this.LocalValueChanged?.Invoke("infill_angles", Utils.BaseInfillAngles);
      this.infillDensity.ValueChanged -= new EventHandler(this.infillDensity_ValueChanged);
      // Drafts get the prototype infill density and strength prints get the robust density.
      this.infillDensity.Value = isDraft ? (Decimal) Utils.BasePrototypeInfillDensity : (Decimal) Utils.BaseRobastInfillDensity;
      this.LocalValueChanged?.Invoke(this.infillDensity.Tag, (float) this.infillDensity.Value);
      this.infillDensity.ValueChanged += new EventHandler(this.infillDensity_ValueChanged);
      this.infillPattern.SelectedIndexChanged -= new EventHandler(this.infillPattern_SelectedIndexChanged);
      // Single throws unless exactly one pattern item matches the preset's pattern name, so the
      // combo box must already hold that item.
      this.infillPattern.SelectedItem = this.infillPattern.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => x.PatternName == (isDraft ? Utils.BaseInfillPatternDraft : Utils.BaseInfillPatternStrength)).Single<PresetsComboBoxItem>();
      this.LocalValueChanged?.Invoke(this.infillPattern.Tag, (this.infillPattern.SelectedItem as PresetsComboBoxItem).PatternName);
      this.infillPattern.SelectedIndexChanged += new EventHandler(this.infillPattern_SelectedIndexChanged);
      this.seamType.SelectedIndexChanged -= new EventHandler(this.seamType_SelectedIndexChanged);
      // The seam item is matched on Value but reported by its PatternName. The seam corner and
      // seam cross settings below are looked up by index in SlicingUtils lists, not taken from a
      // control.
      this.seamType.SelectedItem = this.seamType.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => x.Value == Utils.BaseSeamType).SingleOrDefault<PresetsComboBoxItem>();
      this.LocalValueChanged?.Invoke(this.seamType.Tag, (this.seamType.SelectedItem as PresetsComboBoxItem).PatternName);
      this.seamType.SelectedIndexChanged += new EventHandler(this.seamType_SelectedIndexChanged);
      this.LocalValueChanged?.Invoke("z_seam_corner", SlicingUtils.SeamCornersTypesList[Utils.BaseSeamUsingCorners].PatternName);
      this.LocalValueChanged?.Invoke("z_seam_cross", SlicingUtils.SeamCrossTypesList[Utils.BaseSeamCross].PatternName);
      this.seamAlignment.ValueChanged -= new EventHandler(this.local_RSCValueChanged);
      this.seamAlignment.Value = (int) Utils.BaseSeamAngle;
      this.LocalValueChanged?.Invoke(this.seamAlignment.Tag, (float) this.seamAlignment.Value);
      this.seamAlignment.ValueChanged += new EventHandler(this.local_RSCValueChanged);
      // The seam controls are refreshed only after the seam type and alignment are in place, so
      // the show and hide logic reads the new values.
      this.ChangeSeamType();
      this.UpdateSeamParamsByWallPrintingOrder();
      this.perimsCount.ValueChanged -= new EventHandler(this.perimsCount_ValueChanged);
      // A draft gets 3 perimeters and a strength print gets 6.
      float num5 = isDraft ? 3f : 6f;
      this.perimsCount.Value = (Decimal) num5;
      // Listeners get the whole number of perimeters, and a separate flag that is true only when
      // the count has a fractional part. With 3 or 6 the flag is false.
      this.LocalValueChanged?.Invoke(this.perimsCount.Tag, Math.Truncate((double) num5));
      this.LocalValueChanged?.Invoke("alternate_extra_perimeter", ((double) num5 % 1.0 != 0.0));
      this.perimsCount.ValueChanged += new EventHandler(this.perimsCount_ValueChanged);
      this.wallPrintingOrder.SelectedIndexChanged -= new EventHandler(this.wallPrintingOrder_SelectedIndexChanged);
      // "standart" is matched exactly as the item's PatternName spells it. The two flags sent next
      // go with this ordering.
      this.wallPrintingOrder.SelectedItem = this.wallPrintingOrder.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => x.PatternName == "standart").SingleOrDefault<PresetsComboBoxItem>();
      this.LocalValueChanged?.Invoke("optimize_wall_printing_order", false);
      this.LocalValueChanged?.Invoke("outer_inset_first", true);
      this.wallPrintingOrder.SelectedIndexChanged += new EventHandler(this.wallPrintingOrder_SelectedIndexChanged);
      this.topLayersCount.ValueChanged -= new EventHandler(this.local_ValueChanged);
      this.topLayersCount.Value = (Decimal) Utils.BaseTopLayersCount;
      this.LocalValueChanged?.Invoke(this.topLayersCount.Tag, (float) this.topLayersCount.Value);
      this.topLayersCount.ValueChanged += new EventHandler(this.local_ValueChanged);
      this.bottomLayersCount.ValueChanged -= new EventHandler(this.local_ValueChanged);
      this.bottomLayersCount.Value = (Decimal) Utils.BaseBottomLayersCount;
      this.LocalValueChanged?.Invoke(this.bottomLayersCount.Tag, (float) this.bottomLayersCount.Value);
      this.bottomLayersCount.ValueChanged += new EventHandler(this.local_ValueChanged);
      this.topBottomPattern.SelectedIndexChanged -= new EventHandler(this.local_SelectedIndexChanged);
      this.topBottomPattern.SelectedItem = this.topBottomPattern.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => x.Value == Utils.BaseTopBottomPattern).SingleOrDefault<PresetsComboBoxItem>();
      this.LocalValueChanged?.Invoke(this.topBottomPattern.Tag, (this.topBottomPattern.SelectedItem as PresetsComboBoxItem).PatternName);
      this.topBottomPattern.SelectedIndexChanged += new EventHandler(this.local_SelectedIndexChanged);
      // If supports are on, or mixed across meshes, they are forced fully on and rebuilt with the
      // current support type. If supports are off, the support type is reset to the base type and
      // initialised with false.
      if (this.supportEnable.IsMixedMode || this.supportEnable.Checked)
      {
        this.supportEnable.CheckedChanged -= new EventHandler(this.supportEnable_CheckedChanged);
        this.supportEnable.IsMixedMode = false;
        this.supportEnable.Checked = true;
        this.LocalValueChanged?.Invoke(this.supportEnable.Tag, this.supportEnable.Checked);
        this.supportEnable.CheckedChanged += new EventHandler(this.supportEnable_CheckedChanged);
        this.ChangeSupportEnableState();
        // A support type is chosen only when none is selected yet, so an existing user choice is
        // kept. prevSupportTypeSelection is kept equal to the new selection.
        if (this.supportTypeSelection.SelectedItem == null)
        {
          PresetsComboBoxItem comboBoxItem = this.supportTypeSelection.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => x.Value == Utils.BaseSupportTypeSelection).SingleOrDefault<PresetsComboBoxItem>();
          this.supportTypeSelection.SelectedIndexChanged -= new EventHandler(this.supportTypeSelection_SelectedIndexChanged);
          this.supportTypeSelection.SelectedItem = comboBoxItem;
          this.prevSupportTypeSelection = comboBoxItem;
          this.supportTypeSelection.SelectedIndexChanged += new EventHandler(this.supportTypeSelection_SelectedIndexChanged);
        }
        // This runs after ChangeSupportEnableState, so the support controls are already enabled
        // when the preset is loaded into them.
        this.SupportInitBySupportPresetType(this.supportTypeSelection.SelectedItem as PresetsComboBoxItem, true);
      }
      else
      {
        PresetsComboBoxItem comboBoxItem = this.supportTypeSelection.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => x.Value == Utils.BaseSupportTypeSelection).SingleOrDefault<PresetsComboBoxItem>();
        this.supportTypeSelection.SelectedIndexChanged -= new EventHandler(this.supportTypeSelection_SelectedIndexChanged);
        this.supportTypeSelection.SelectedItem = comboBoxItem;
        this.prevSupportTypeSelection = comboBoxItem;
        this.supportTypeSelection.SelectedIndexChanged += new EventHandler(this.supportTypeSelection_SelectedIndexChanged);
        this.SupportInitBySupportPresetType(this.supportTypeSelection.SelectedItem as PresetsComboBoxItem, false);
      }
      this.adhesionEnable.CheckedChanged -= new EventHandler(this.adhesionEnable_CheckedChanged);
      // Adhesion is switched on without raising any notification; only the adhesion type and
      // nozzle below are reported.
      this.adhesionEnable.Checked = true;
      this.adhesionEnable.CheckedChanged += new EventHandler(this.adhesionEnable_CheckedChanged);
      this.adhesionType.SelectedIndexChanged -= new EventHandler(this.adhesionType_SelectedIndexChanged);
      // FirstOrDefault takes the first adhesion item whose Value matches, even if several do.
      this.adhesionType.SelectedItem = this.adhesionType.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => x.Value == Utils.BaseAdhesionType).FirstOrDefault<PresetsComboBoxItem>();
      this.GlobalValueChanged?.Invoke(this.adhesionType.Tag, (this.adhesionType.SelectedItem as PresetsComboBoxItem).PatternName);
      this.adhesionType.SelectedIndexChanged += new EventHandler(this.adhesionType_SelectedIndexChanged);
      this.adhesionExtruderNozzle.ValueChanged -= new EventHandler(this.global_NSValueChanged);
      this.adhesionExtruderNozzle.State = (NozzleSelectorState) Utils.BaseAdhesionExtruderNozzle;
      this.NozzleIndexChanged?.Invoke(this.adhesionExtruderNozzle.Tag, Utils.BaseAdhesionExtruderNozzle);
      this.adhesionExtruderNozzle.ValueChanged += new EventHandler(this.global_NSValueChanged);
      // Enable state is refreshed first, then visibility, so each depends on the adhesion checkbox
      // and type set just above.
      this.ChangeAdhesionEnableState();
      this.ChangeAdhesionType();
      // Each adhesion value is sent once for nozzle 0. It is sent again for nozzle 1 only on a
      // multi-nozzle machine. The control itself always shows the nozzle-0 value.
      this.skirtGap.ValueChanged -= new EventHandler(this.extruder_AdhesionValueChanged);
      this.skirtGap.Value = (Decimal) Utils.BaseSkirtGap;
      this.NozzleValueChanged?.Invoke(this.skirtGap.Tag, new NozzleValueChangedEventArgs()
      {
        NozzleIndex = 0,
        Value = (float) this.skirtGap.Value
      });
      if (this.isMultiNozzleType)
        this.NozzleValueChanged?.Invoke(this.skirtGap.Tag, new NozzleValueChangedEventArgs()
        {
          NozzleIndex = 1,
          Value = (float) this.skirtGap.Value
        });
      this.skirtGap.ValueChanged += new EventHandler(this.extruder_AdhesionValueChanged);
      this.skirtBrimLineWidth.ValueChanged -= new EventHandler(this.extruder_AdhesionValueChanged);
      // Skirt and brim lines use the computed line width, so for a 0.4 nozzle at a 0.2 layer this
      // is 0.442.
      this.skirtBrimLineWidth.Value = (Decimal) val1;
      this.NozzleValueChanged?.Invoke(this.skirtBrimLineWidth.Tag, new NozzleValueChangedEventArgs()
      {
        NozzleIndex = 0,
        Value = val1
      });
      // The second nozzle gets its own width val2, which can differ from the value shown in the
      // control.
      if (this.isMultiNozzleType)
        this.NozzleValueChanged?.Invoke(this.skirtBrimLineWidth.Tag, new NozzleValueChangedEventArgs()
        {
          NozzleIndex = 1,
          Value = val2
        });
      this.skirtBrimLineWidth.ValueChanged += new EventHandler(this.extruder_AdhesionValueChanged);
      this.brimOutsideOnly.CheckedChanged -= new EventHandler(this.extruder_AdhesionCheckedChanged);
      this.brimOutsideOnly.Checked = Utils.BaseBrimOutsideOnly;
      this.NozzleValueChanged?.Invoke(this.brimOutsideOnly.Tag, new NozzleValueChangedEventArgs()
      {
        NozzleIndex = 0,
        Value = this.brimOutsideOnly.Checked
      });
      if (this.isMultiNozzleType)
        this.NozzleValueChanged?.Invoke(this.brimOutsideOnly.Tag, new NozzleValueChangedEventArgs()
        {
          NozzleIndex = 1,
          Value = this.brimOutsideOnly.Checked
        });
      this.brimOutsideOnly.CheckedChanged += new EventHandler(this.extruder_AdhesionCheckedChanged);
      this.raftMargin.ValueChanged -= new EventHandler(this.extruder_AdhesionValueChanged);
      // The raft margin is four line widths: 4 × 0.442 = 1.768 for a 0.4 nozzle at a 0.2 layer.
      this.raftMargin.Value = (Decimal) (4f * val1);
      this.NozzleValueChanged?.Invoke(this.raftMargin.Tag, new NozzleValueChangedEventArgs()
      {
        NozzleIndex = 0,
        Value = (4f * val1)
      });
      if (this.isMultiNozzleType)
        this.NozzleValueChanged?.Invoke(this.raftMargin.Tag, new NozzleValueChangedEventArgs()
        {
          NozzleIndex = 1,
          Value = (4f * val2)
        });
      this.raftMargin.ValueChanged += new EventHandler(this.extruder_AdhesionValueChanged);
      this.raftAirgap.ValueChanged -= new EventHandler(this.extruder_AdhesionValueChanged);
      this.raftAirgap.Value = (Decimal) Utils.BaseRaftAirgap;
      this.NozzleValueChanged?.Invoke(this.raftAirgap.Tag, new NozzleValueChangedEventArgs()
      {
        NozzleIndex = 0,
        Value = Utils.BaseRaftAirgap
      });
      if (this.isMultiNozzleType)
        this.NozzleValueChanged?.Invoke(this.raftAirgap.Tag, new NozzleValueChangedEventArgs()
        {
          NozzleIndex = 1,
          Value = Utils.BaseRaftAirgap
        });
      this.raftAirgap.ValueChanged += new EventHandler(this.extruder_AdhesionValueChanged);
      this.raftZOverlap.ValueChanged -= new EventHandler(this.extruder_AdhesionValueChanged);
      this.raftZOverlap.Value = (Decimal) Utils.BaseRaftZOverlap;
      this.NozzleValueChanged?.Invoke(this.raftZOverlap.Tag, new NozzleValueChangedEventArgs()
      {
        NozzleIndex = 0,
        Value = Utils.BaseRaftZOverlap
      });
      if (this.isMultiNozzleType)
        this.NozzleValueChanged?.Invoke(this.raftZOverlap.Tag, new NozzleValueChangedEventArgs()
        {
          NozzleIndex = 1,
          Value = Utils.BaseRaftZOverlap
        });
      this.raftZOverlap.ValueChanged += new EventHandler(this.extruder_AdhesionValueChanged);
      this.raftSurfaceLineWidth.ValueChanged -= new EventHandler(this.extruder_AdhesionValueChanged);
      this.raftSurfaceLineWidth.Value = (Decimal) val1;
      this.NozzleValueChanged?.Invoke(this.raftSurfaceLineWidth.Tag, new NozzleValueChangedEventArgs()
      {
        NozzleIndex = 0,
        Value = val1
      });
      if (this.isMultiNozzleType)
        this.NozzleValueChanged?.Invoke(this.raftSurfaceLineWidth.Tag, new NozzleValueChangedEventArgs()
        {
          NozzleIndex = 1,
          Value = val2
        });
      this.raftSurfaceLineWidth.ValueChanged += new EventHandler(this.extruder_AdhesionValueChanged);
      // The root node's Tag holds the settings shown when the whole scene is selected. The
      // per-mesh and per-shell values are written straight into the STL dictionaries without
      // raising events.
      TreeListViewNode rootNode = tree.Nodes[0];
      Dictionary<string, PresetsValueItem> tag = rootNode.Tag as Dictionary<string, PresetsValueItem>;
      // Collects the extruder_map[0] of every mesh with bitwise OR. If one mesh maps to 1 and
      // another to 2, the result is 3, so the root shows mixed values where the nozzles differ.
      int num8 = 0;
      foreach (TreeListViewNode current1 in rootNode.Nodes)
      {
        STL tag1 = current1.Tag as STL;
        // extruder_map[0] decides which nozzle's values the mesh itself gets. Entries 1..nShells
        // do the same for each shell.
        int key1 = tag1.extruder_map[0];
        Dictionary<string, PresetsValueItem> dictionary1 = tag1.meshesVelraNixOverrides[0];
        num8 |= key1;
        // Shells are numbered from 1, since entry 0 of extruder_map and of meshesVelraNixOverrides
        // belongs to the mesh itself.
        for (int key2 = 1; key2 <= tag1.nShells; ++key2)
        {
          int num9 = tag1.extruder_map[key2];
          Dictionary<string, PresetsValueItem> dictionary2 = tag1.meshesVelraNixOverrides[key2];
          // A shell mapped to 1 takes nozzle-1 values, and any other map value takes nozzle-2
          // values. Sparse infill thickness is the layer height times the infill layer frequency.
          dictionary2["infill_sparse_thickness"].Value = (num9 == 1 ? l * num4 : l * val3);
          // Infill overlap is 0 whenever infill spans more than one layer, and the base perimeter
          // overlap otherwise. With l = 0.2 and a frequency of 2, the thickness is 0.4 > 0.2, so
          // the overlap is 0.
          dictionary2["infill_overlap"].Value = ((double) (float) dictionary2["infill_sparse_thickness"].Value > (double) l ? 0.0f : Utils.BasePerimOverlap);
          dictionary2["infill_line_width"].Value = (num9 == 1 ? val1 : val2);
          dictionary2["surface_line_width"].Value = (num9 == 1 ? val1 : val2);
          dictionary2["wall_line_width"].Value = (num9 == 1 ? val1 : val2);
        }
        // A mesh mapped to 1 or 2 takes that nozzle's values. A mesh mapped to 3 uses both nozzles
        // and is handled below; any other value leaves its dictionary unchanged.
        if (key1 == 1 || key1 == 2)
        {
          dictionary1["infill_sparse_thickness"].Value = (key1 == 1 ? l * num4 : l * val3);
          dictionary1["infill_overlap"].Value = ((double) (float) dictionary1["infill_sparse_thickness"].Value > (double) l ? 0.0f : Utils.BasePerimOverlap);
          dictionary1["infill_line_width"].Value = (key1 == 1 ? val1 : val2);
          dictionary1["surface_line_width"].Value = (key1 == 1 ? val1 : val2);
          dictionary1["wall_line_width"].Value = (key1 == 1 ? val1 : val2);
        }
        else if (key1 == 3)
        {
          // For a mesh printed with both nozzles, a single value is written only when both nozzles
          // agree on it. Otherwise null is stored, and null means mixed.
          if ((double) num4 == (double) val3)
          {
            dictionary1["infill_sparse_thickness"].Value = (l * num4);
            dictionary1["infill_overlap"].Value = ((double) (float) dictionary1["infill_sparse_thickness"].Value > (double) l ? 0.0f : Utils.BasePerimOverlap);
          }
          else
          {
            dictionary1["infill_sparse_thickness"].Value = null;
            dictionary1["infill_overlap"].Value = null;
          }
          if ((double) val1 == (double) val2)
          {
            dictionary1["infill_line_width"].Value = val1;
            dictionary1["surface_line_width"].Value = val1;
            dictionary1["wall_line_width"].Value = val1;
          }
          else
          {
            dictionary1["infill_line_width"].Value = null;
            dictionary1["surface_line_width"].Value = null;
            dictionary1["wall_line_width"].Value = null;
          }
        }
      }
      // The root dictionary gets the same treatment as a mesh, using the OR of all mesh mappings.
      // With no child nodes the result is 0 and the root values are left unchanged.
      if (num8 == 1 || num8 == 2)
      {
        tag["infill_sparse_thickness"].Value = (num8 == 1 ? l * num4 : l * val3);
        tag["infill_overlap"].Value = ((double) (float) tag["infill_sparse_thickness"].Value > (double) l ? 0.0f : Utils.BasePerimOverlap);
        tag["infill_line_width"].Value = (num8 == 1 ? val1 : val2);
        tag["surface_line_width"].Value = (num8 == 1 ? val1 : val2);
        tag["wall_line_width"].Value = (num8 == 1 ? val1 : val2);
      }
      else if (num8 == 3)
      {
        if ((double) num4 == (double) val3)
        {
          tag["infill_sparse_thickness"].Value = (l * num4);
          tag["infill_overlap"].Value = ((double) (float) tag["infill_sparse_thickness"].Value > (double) l ? 0.0f : Utils.BasePerimOverlap);
        }
        else
        {
          tag["infill_sparse_thickness"].Value = null;
          tag["infill_overlap"].Value = null;
        }
        if ((double) val1 == (double) val2)
        {
          tag["infill_line_width"].Value = val1;
          tag["surface_line_width"].Value = val1;
          tag["wall_line_width"].Value = val1;
        }
        else
        {
          tag["infill_line_width"].Value = null;
          tag["surface_line_width"].Value = null;
          tag["wall_line_width"].Value = null;
        }
      }
      // From here the root dictionary drives the tab. A null value switches a control into mixed
      // mode and leaves its number untouched; a real value is shown and clears mixed mode.
      this.perimOverlap.ValueChanged -= new EventHandler(this.perimOverlap_ValueChanged);
      if (tag["infill_overlap"].Value == null)
      {
        this.perimOverlap.IsMixedMode = true;
      }
      else
      {
        this.perimOverlap.Value = (Decimal) (float) tag["infill_overlap"].Value;
        this.perimOverlap.IsMixedMode = false;
      }
      this.perimOverlap.ValueChanged += new EventHandler(this.perimOverlap_ValueChanged);
      this.infillLayersFreq.ValueChanged -= new EventHandler(this.infillLayersFreq_ValueChanged);
      if (tag["infill_sparse_thickness"].Value == null)
      {
        this.infillLayersFreq.IsMixedMode = true;
      }
      else
      {
        // The infill layer frequency is recovered by dividing the stored thickness by the layer
        // height: 0.4 / 0.2 gives 2.
        this.infillLayersFreq.Value = (Decimal) ((float) tag["infill_sparse_thickness"].Value / l);
        this.infillLayersFreq.IsMixedMode = false;
      }
      this.infillLayersFreq.ValueChanged += new EventHandler(this.infillLayersFreq_ValueChanged);
      this.infillWidth.ValueChanged -= new EventHandler(this.local_ValueChanged);
      if (tag["infill_line_width"].Value == null)
      {
        this.infillWidth.IsMixedMode = true;
      }
      else
      {
        this.infillWidth.Value = (Decimal) (float) tag["infill_line_width"].Value;
        this.infillWidth.IsMixedMode = false;
      }
      this.infillWidth.ValueChanged += new EventHandler(this.local_ValueChanged);
      this.topBottomWidth.ValueChanged -= new EventHandler(this.local_ValueChanged);
      if (tag["surface_line_width"].Value == null)
      {
        this.topBottomWidth.IsMixedMode = true;
      }
      else
      {
        this.topBottomWidth.Value = (Decimal) (float) tag["surface_line_width"].Value;
        this.topBottomWidth.IsMixedMode = false;
      }
      this.topBottomWidth.ValueChanged += new EventHandler(this.local_ValueChanged);
      this.perimWidth.ValueChanged -= new EventHandler(this.local_ValueChanged);
      if (tag["wall_line_width"].Value == null)
      {
        this.perimWidth.IsMixedMode = true;
      }
      else
      {
        this.perimWidth.Value = (Decimal) (float) tag["wall_line_width"].Value;
        this.perimWidth.IsMixedMode = false;
      }
      this.perimWidth.ValueChanged += new EventHandler(this.local_ValueChanged);
      // This runs after the infill controls are updated, so the infill density state reflects the
      // new values.
      this.CheckInfillDensityState();
      ControlHelper.ResumeDrawing(this);
    }
    
    /// <summary>
    /// Shows only the adhesion fields for the selected type. Item 0 shows the skirt width and gap,
    /// item 1 the brim width, line width and outside-only box, and item 2 the four raft fields. Any
    /// other index, such as −1 with nothing selected, leaves visibility as it was.
    /// </summary>
    private void ChangeAdhesionType()
    {
      switch (this.adhesionType.SelectedIndex)
      {
        case 0:
          this.skirtBrimLineWidthLabel.Visible = true;
          this.skirtBrimLineWidth.Visible = true;
          this.skirtGapLabel.Visible = true;
          this.skirtGap.Visible = true;
          this.brimWidthLabel.Visible = false;
          this.brimWidth.Visible = false;
          this.raftSurfaceLineWidthLabel.Visible = false;
          this.raftSurfaceLineWidth.Visible = false;
          this.raftMarginLabel.Visible = false;
          this.raftMargin.Visible = false;
          this.raftAirgapLabel.Visible = false;
          this.raftAirgap.Visible = false;
          this.raftZOverlapLabel.Visible = false;
          this.raftZOverlap.Visible = false;
          this.brimOutsideOnly.Visible = false;
          break;
        case 1:
          this.skirtBrimLineWidthLabel.Visible = true;
          this.skirtBrimLineWidth.Visible = true;
          this.skirtGapLabel.Visible = false;
          this.skirtGap.Visible = false;
          this.brimWidthLabel.Visible = true;
          this.brimWidth.Visible = true;
          this.raftSurfaceLineWidthLabel.Visible = false;
          this.raftSurfaceLineWidth.Visible = false;
          this.raftMarginLabel.Visible = false;
          this.raftMargin.Visible = false;
          this.raftAirgapLabel.Visible = false;
          this.raftAirgap.Visible = false;
          this.raftZOverlapLabel.Visible = false;
          this.raftZOverlap.Visible = false;
          this.brimOutsideOnly.Visible = true;
          break;
        case 2:
          this.skirtBrimLineWidthLabel.Visible = false;
          this.skirtBrimLineWidth.Visible = false;
          this.skirtGapLabel.Visible = false;
          this.skirtGap.Visible = false;
          this.brimWidthLabel.Visible = false;
          this.brimWidth.Visible = false;
          this.raftSurfaceLineWidthLabel.Visible = true;
          this.raftSurfaceLineWidth.Visible = true;
          this.raftMarginLabel.Visible = true;
          this.raftMargin.Visible = true;
          this.raftAirgapLabel.Visible = true;
          this.raftAirgap.Visible = true;
          this.raftZOverlapLabel.Visible = true;
          this.raftZOverlap.Visible = true;
          this.brimOutsideOnly.Visible = false;
          break;
      }
    }
    
    /// <summary>
    /// Every adhesion control and label is enabled only when the root node is being edited and
    /// adhesion is checked. The adhesionEnable checkbox itself is not touched here.
    /// </summary>
    private void ChangeAdhesionEnableState()
    {
      this.adhesionExtruderNozzle.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.adhesionType.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.adhesionTypeLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.skirtBrimLineWidth.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.skirtBrimLineWidthLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.skirtGap.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.skirtGapLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.brimWidth.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.brimWidthLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftSurfaceLineWidth.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftSurfaceLineWidthLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftMargin.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftMarginLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftAirgap.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftAirgapLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftZOverlap.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.raftZOverlapLabel.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
      this.brimOutsideOnly.Enabled = this.isRootNodeLevel && this.adhesionEnable.Checked;
    }
    /// <summary>
    /// true collapses the support panel to its short height of 103 and clears
    /// AdvSupportParamsSelected. false expands it to 424 to show the advanced support fields. Each
    /// case swaps the button image to match.
    /// </summary>
    private void ChangeSupportParamsPanelState(bool state)
    {
      if (state)
      {
        this.AdvSupportParamsSelected = false;
        this.supportBackground.Height = 103;
        this.advSupportButton.BackgroundImage = Resources.Edit_Off;
      }
      else
      {
        this.AdvSupportParamsSelected = true;
        this.supportBackground.Height = 424;
        this.advSupportButton.BackgroundImage = Resources.Edit_On;
      }
    }
    /// <summary>
    /// Passing the current AdvSupportParamsSelected makes every click a toggle: an open advanced
    /// panel collapses, and a collapsed one opens.
    /// </summary>
    private void advSupportButton_Click(object sender, EventArgs e)
    {
      this.ChangeSupportParamsPanelState(this.AdvSupportParamsSelected);
    }
    /// <summary>
    /// Shared handler for the global number boxes: it forwards the sender's Tag and value as a
    /// float, then marks the standard preset as changed. The sender must be a MyTextBox.
    /// </summary>
    private void global_ValueChanged(object sender, EventArgs e)
    {
      MyTextBox myTextBox = sender as MyTextBox;
      this.GlobalValueChanged?.Invoke(myTextBox.Tag, (float) myTextBox.Value);
      // Raised only for edits that come through this handler, which is why
      // CalculateParamsFromLayerHeight unhooks it before setting values in code.
      this.StandardPresetChanged?.Invoke(this, EventArgs.Empty);
    }
  }
}
