/*
 * Fills the slicing-settings tab with the values for the node picked in the model tree. The node's
 * level chooses the source dictionary: the root node's own settings, a model's overrides or a
 * part's overrides. Layer heights, nozzle choices, adhesion, support Z distance and support type
 * are read from globalDict or commonDict whatever the node. Most controls have their change
 * handler detached while the value is written and attached again afterwards, so loading does not
 * run those handlers. A null value puts a control in mixed mode. Per-extruder adhesion and support
 * values are loaded from extrudersDict by the selected nozzle, and the Set...Error methods mark a
 * field only when its section is switched on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;


using NLog;
using PolygonX.model;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;

using static PolygonX.view.VelraNixCommon.SlicingUtils;
using PolygonX.Properties;

using System.Runtime.Serialization.Json;
using Newtonsoft.Json.Linq;
using Slicer.Engine;

namespace PolygonX.view.VelraNixSemiPro
{
    public partial class VelraNixSemiProTab : UserControl
    {
        /// <summary>
        /// Picks the values dictionary from node.Level. At level 0 the node's Tag is the dictionary
        /// itself, at level 1 the Tag is an STL, and at level 2 the parent's Tag is the STL and
        /// node.Index picks the part. Only levels 0 to 2 are handled, so for any other level
        /// valuesDict stays null.
        /// </summary>
        public void LoadParams(TreeListViewNode node)
        {
            // Paired with the ResumeDrawing call at the end of the method, so the many control
            // updates below are not drawn one by one.
            ControlHelper.SuspendDrawing(this);

            object paramValue = null;
            Dictionary<string, PresetsValueItem> valuesDict = null;

            switch (node.Level)
            {
                case 0:
                    // Stored in the field isRootNodeLevel, which later enables or disables the
                    // adhesion controls.
                    isRootNodeLevel = true;
                    valuesDict = node.Tag as Dictionary<string, PresetsValueItem>;
                    break;
                case 1:
                    isRootNodeLevel = false;
                    // Index 0 of meshesVelraNixOverrides holds the model's own overrides, so a
                    // part's overrides sit one slot later.
                    valuesDict = (node.Tag as STL).meshesVelraNixOverrides[0];
                    break;
                case 2:
                    isRootNodeLevel = false;
                    STL stl = node.Parent.Tag as STL;
                    valuesDict = stl.meshesVelraNixOverrides[node.Index + 1];
                    break;
                default:
                    break;
            }

            // Layer height is global, so it is shown for every node but can be edited only at the
            // root. The stored value must be a boxed float, because unboxing needs the exact type
            // before the widening to decimal.
            layerHeight.ValueChanged -= global_ValueChanged;
            layerHeight.Value = (decimal)(float)globalDict[(string)layerHeight.Tag].Value;
            layerHeight.Enabled = node.Level == 0;
            layerHeight.ValueChanged += global_ValueChanged;

            firstLayerHeight.ValueChanged -= global_ValueChanged;
            firstLayerHeight.Value = (decimal)(float)globalDict[(string)firstLayerHeight.Tag].Value; ;
            firstLayerHeight.Enabled = node.Level == 0;
            firstLayerHeight.ValueChanged += global_ValueChanged;


            // In this pattern a null value sets mixed mode and leaves Value untouched, so the
            // control keeps the number shown for the node loaded before.
            infillWidth.ValueChanged -= local_ValueChanged;
            paramValue = valuesDict[(string)infillWidth.Tag].Value;
            infillWidth.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                infillWidth.Value = (decimal)(float)paramValue;
            }
            
            infillWidth.ValueChanged += local_ValueChanged;


            infillDensity.ValueChanged -= infillDensity_ValueChanged;
            paramValue = valuesDict[(string)infillDensity.Tag].Value;
            infillDensity.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                infillDensity.Value = (decimal)(float)paramValue;
            }
            
            infillDensity.ValueChanged += infillDensity_ValueChanged;


            infillPattern.SelectedIndexChanged -= infillPattern_SelectedIndexChanged;
            // The combo item is found by matching PatternName to the stored string. A null value
            // or an unknown name matches nothing, which sets mixed mode and keeps the old
            // selection.
            var patCombo = infillPattern.Items.OfType<PresetsComboBoxItem>()
            .Where(x => x.PatternName == (string)valuesDict[(string)infillPattern.Tag].Value).FirstOrDefault();
            if (patCombo!=null) {
                infillPattern.SelectedItem = patCombo;
            }
            infillPattern.IsMixedMode = (patCombo == null);
            infillPattern.SelectedIndexChanged += infillPattern_SelectedIndexChanged;


            perimOverlap.ValueChanged -= perimOverlap_ValueChanged;
            paramValue = valuesDict[(string)perimOverlap.Tag].Value;
            perimOverlap.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                perimOverlap.Value = (decimal)(float)paramValue;
            }
            
            perimOverlap.ValueChanged += perimOverlap_ValueChanged;


            // The stored value is a height, but the control shows a number of layers, so it is
            // divided by the layer height loaded just above; this step must stay after the
            // layerHeight load. The int cast truncates, so 0.5 over a 0.2 layer height gives 2.5
            // and shows 2.
            infillLayersFreq.ValueChanged -= infillLayersFreq_ValueChanged;
            paramValue = valuesDict[(string)infillLayersFreq.Tag].Value;
            infillLayersFreq.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                infillLayersFreq.Value = (int)((float)paramValue / (float)layerHeight.Value);
            }
            
            infillLayersFreq.ValueChanged += infillLayersFreq_ValueChanged;


            // The count needs alternate_extra_perimeter as well: if that flag is null, the mixed
            // mode set here is replaced and the control still shows mixed. When the flag is true
            // the control shows one Increment step more than the stored count, for example stored
            // 2 is shown as 2 plus Increment.
            perimsCount.ValueChanged -= perimsCount_ValueChanged;
            paramValue = valuesDict[(string)perimsCount.Tag].Value;
            perimsCount.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                object alternateExtraPerimeter = valuesDict["alternate_extra_perimeter"].Value;
                perimsCount.IsMixedMode = (alternateExtraPerimeter == null);
                if (alternateExtraPerimeter != null) {
                    bool isAlternateExtraPerimeter = (bool)alternateExtraPerimeter;
                    perimsCount.Value = (decimal)((float)paramValue + (isAlternateExtraPerimeter ? (float)perimsCount.Increment : 0f));
                }
            }
            
            perimsCount.ValueChanged += perimsCount_ValueChanged;


            perimWidth.ValueChanged -= local_ValueChanged;
            paramValue = valuesDict[(string)perimWidth.Tag].Value;
            perimWidth.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                perimWidth.Value = (decimal)(float)paramValue;
            }
            
            perimWidth.ValueChanged += local_ValueChanged;


            wallPrintingOrder.SelectedIndexChanged -= wallPrintingOrder_SelectedIndexChanged;
            // The wall order item is built from two booleans: optimize false with outer first true
            // gives "standart", both true gives "outer_inner", and optimize true with outer first
            // false gives "inner_outer". When both are false no branch matches, so the old
            // selection stays and mixed mode is not set.
            var optimizePer = valuesDict["optimize_wall_printing_order"].Value;
            var outerInnerFirst = valuesDict["outer_inset_first"].Value;
            if ((optimizePer != null) && (outerInnerFirst != null)) {
                if (((bool)optimizePer == false) && ((bool)outerInnerFirst == true)) {
                    wallPrintingOrder.SelectedItem = wallPrintingOrder.Items.OfType<PresetsComboBoxItem>()
                    .Where(x => x.PatternName == "standart").FirstOrDefault();
                }
                if (((bool)optimizePer == true) && ((bool)outerInnerFirst == true)) {
                    wallPrintingOrder.SelectedItem = wallPrintingOrder.Items.OfType<PresetsComboBoxItem>()
                    .Where(x => x.PatternName == "outer_inner").FirstOrDefault();
                }
                if (((bool)optimizePer == true) && ((bool)outerInnerFirst == false)) {
                    wallPrintingOrder.SelectedItem = wallPrintingOrder.Items.OfType<PresetsComboBoxItem>()
                    .Where(x => x.PatternName == "inner_outer").FirstOrDefault();
                }
            }

            // Mixed mode here depends only on either flag being null, not on whether an item was
            // found.
            wallPrintingOrder.IsMixedMode = ((optimizePer == null) || (outerInnerFirst == null));
            wallPrintingOrder.SelectedIndexChanged += wallPrintingOrder_SelectedIndexChanged;


            topBottomWidth.ValueChanged -= local_ValueChanged;
            paramValue = valuesDict[(string)topBottomWidth.Tag].Value;
            topBottomWidth.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                topBottomWidth.Value = (decimal)(float)paramValue;
            }
            
            topBottomWidth.ValueChanged += local_ValueChanged;


            topLayersCount.ValueChanged -= local_ValueChanged;
            paramValue = valuesDict[(string)topLayersCount.Tag].Value;
            topLayersCount.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                topLayersCount.Value = (decimal)(float)paramValue;
            }
            
            topLayersCount.ValueChanged += local_ValueChanged;


            bottomLayersCount.ValueChanged -= local_ValueChanged;
            paramValue = valuesDict[(string)bottomLayersCount.Tag].Value;
            bottomLayersCount.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                bottomLayersCount.Value = (decimal)(float)paramValue;
            }
            
            bottomLayersCount.ValueChanged += local_ValueChanged;


            // Unlike the infill pattern, this combo shares the generic local_SelectedIndexChanged
            // handler.
            topBottomPattern.SelectedIndexChanged -= local_SelectedIndexChanged;
            var pattCombo = topBottomPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)valuesDict[(string)topBottomPattern.Tag].Value).FirstOrDefault(); ;
            if (pattCombo != null) {
                topBottomPattern.SelectedItem = pattCombo;
            }
            topBottomPattern.IsMixedMode = (pattCombo == null);
            topBottomPattern.SelectedIndexChanged += local_SelectedIndexChanged;


            seamType.SelectedIndexChanged -= seamType_SelectedIndexChanged;
            var seamCombo = seamType.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)valuesDict[(string)seamType.Tag].Value).FirstOrDefault();
            // A non-null seam name that matches no item falls back to the entry for
            // Utils.BaseSeamType in SeamTypesList, so only a null value (or a missing fallback)
            // leaves the combo in mixed mode.
            if ((seamCombo == null) && (valuesDict[(string)seamType.Tag].Value != null)) {
                seamCombo = SeamTypesList[Utils.BaseSeamType];
            }
            if (seamCombo != null) {
                seamType.SelectedItem = seamCombo;
            }
            seamType.IsMixedMode = (seamCombo == null);
            seamType.SelectedIndexChanged += seamType_SelectedIndexChanged;


            seamAlignment.ValueChanged -= local_RSCValueChanged;
            paramValue = valuesDict[(string)seamAlignment.Tag].Value;
            seamAlignment.IsMixedMode = (paramValue == null);
            if (paramValue != null) {
                // The stored float is truncated to an int for this control, so 2.7 shows as 2.
                seamAlignment.Value = (int)(float)paramValue;
            }
            
            seamAlignment.ValueChanged += local_RSCValueChanged;


            // Both calls come after the seam controls and wallPrintingOrder have been loaded, so
            // they work from the new node's selections.
            ChangeSeamType();
            UpdateSeamParamsByWallPrintingOrder();



            adhesionExtruderNozzle.ValueChanged -= global_NSValueChanged;
            // The nozzle is stored as a boxed int and cast to NozzleSelectorState; it comes from
            // globalDict and is editable only at the root.
            paramValue = globalDict[(string)adhesionExtruderNozzle.Tag].Value;
            adhesionExtruderNozzle.State = (NozzleSelectorState)((int)paramValue);
            adhesionExtruderNozzle.Enabled = isRootNodeLevel;
            adhesionExtruderNozzle.ValueChanged += global_NSValueChanged;

            // Hiding the selector does not stop its state being used: the adhesion values below
            // are still read for it.
            if (!isMultiNozzleType) {
                adhesionExtruderNozzle.Visible = false;
            }


            adhesionEnable.CheckedChanged -= adhesionEnable_CheckedChanged;
            adhesionType.SelectedIndexChanged -= adhesionType_SelectedIndexChanged;
            // If the global adhesion type matches no item, adhesion is shown as switched off and
            // the combo shows the type from commonDict instead. Both handlers stay detached until
            // ChangeAdhesionType has run, so neither reacts to these writes.
            var globalAdhesionTypeCombo = adhesionType.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)globalDict[(string)adhesionType.Tag].Value)
                .FirstOrDefault(); ;
            if (globalAdhesionTypeCombo == null) {
                adhesionEnable.Checked = false;
                globalAdhesionTypeCombo = adhesionType.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)commonDict[(string)adhesionType.Tag].Value)
                .FirstOrDefault(); ;
            } else {
                adhesionEnable.Checked = true;
            }
            adhesionType.SelectedItem = globalAdhesionTypeCombo;
            adhesionEnable.Enabled = isRootNodeLevel;
            adhesionType.Enabled = isRootNodeLevel;
            ChangeAdhesionType();
            adhesionType.SelectedIndexChanged += adhesionType_SelectedIndexChanged;
            adhesionEnable.CheckedChanged += adhesionEnable_CheckedChanged;
            

            // The adhesionExtruderNozzle state is used as the extrudersDict key, so this must
            // follow the nozzle load above.
            LoadAdhesionParams(extrudersDict[(int)adhesionExtruderNozzle.State]);
            ChangeAdhesionEnableState();

            
            supportExtruderNozzle.ValueChanged -= supportExtruderNozzle_ValueChanged;
            paramValue = globalDict[(string)supportExtruderNozzle.Tag].Value;
            // Unlike the adhesion nozzle, this selector is not disabled for level 1 or 2 nodes.
            supportExtruderNozzle.State = (NozzleSelectorState)((int)paramValue);
            supportExtruderNozzle.ValueChanged += supportExtruderNozzle_ValueChanged;
            
            if (!isMultiNozzleType) {
                supportExtruderNozzle.Visible = false;
            }

            LoadSupportParams(extrudersDict[(int)supportExtruderNozzle.State]);

            // Items are matched by their integer Value against commonDict. SingleOrDefault throws
            // InvalidOperationException if more than one item has that Value.
            var supportTypeSelectionCombo = supportTypeSelection.Items.OfType<PresetsComboBoxItem>()
                .Where(x => x.Value == (int)commonDict[(string)supportTypeSelection.Tag].Value)
                .SingleOrDefault();

            if (supportTypeSelectionCombo != null)
            {
                // The handler is detached only in this branch; prevSupportTypeSelection is kept in
                // step with the selection made here.
                supportTypeSelection.SelectedIndexChanged -= supportTypeSelection_SelectedIndexChanged;
                supportTypeSelection.SelectedItem = supportTypeSelectionCombo;
                prevSupportTypeSelection = supportTypeSelectionCombo;
                supportTypeSelection.SelectedIndexChanged += supportTypeSelection_SelectedIndexChanged;
            }
            else {
                // Runs when the stored support type matches no item.
                ResetToUserSupportType();
            }

            supportEnable.CheckedChanged -= supportEnable_CheckedChanged;
            paramValue = valuesDict[(string)supportEnable.Tag].Value;
            supportEnable.IsMixedMode = (paramValue == null);
            if (paramValue != null)
            {
                supportEnable.Checked = (bool)paramValue;
            }
            supportEnable.CheckedChanged += supportEnable_CheckedChanged;


            supportAngle.ValueChanged -= supportAngle_ValueChanged;
            paramValue = valuesDict[(string)supportAngle.Tag].Value;
            supportAngle.IsMixedMode = (paramValue == null);
            if (paramValue != null)
            {
                supportAngle.Value = (decimal)(float)paramValue;
            }
            supportAngle.ValueChanged += supportAngle_ValueChanged;


            support_Z_Distance.ValueChanged -= support_Z_Distance_ValueChanged;
            // Read from globalDict with no mixed mode, so a null value just leaves the previous
            // number shown.
            paramValue = globalDict[(string)support_Z_Distance.Tag].Value;
            if (paramValue != null)
            {
                support_Z_Distance.Value = (decimal)(float)paramValue;
            }
            support_Z_Distance.ValueChanged += support_Z_Distance_ValueChanged;


            support_XY_Distance.ValueChanged -= support_XY_Distance_ValueChanged;
            paramValue = valuesDict[(string)support_XY_Distance.Tag].Value;
            support_XY_Distance.IsMixedMode = (paramValue == null);
            if (paramValue != null)
            {
                support_XY_Distance.Value = (decimal)(float)paramValue;
            }
            support_XY_Distance.ValueChanged += support_XY_Distance_ValueChanged;


            supportInterfaceHeight.ValueChanged -= supportInterfaceHeight_ValueChanged;
            paramValue = valuesDict[(string)supportInterfaceHeight.Tag].Value;
            supportInterfaceHeight.IsMixedMode = (paramValue == null);
            if (paramValue != null)
            {
                supportInterfaceHeight.Value = (decimal)(float)paramValue;
            }
            supportInterfaceHeight.ValueChanged += supportInterfaceHeight_ValueChanged;


            supportType.CheckedChanged -= supportType_CheckedChanged;
            // The checkbox follows the SupportTypesList entry whose PatternName matches
            // globalDict. With no match supportTypeCombo is null and reading its Value throws;
            // otherwise Convert.ToBoolean turns any nonzero Value into checked.
            var supportTypeCombo = SupportTypesList.Values
                .Where(x => x.PatternName == (string)globalDict[(string)supportType.Tag].Value)
                .FirstOrDefault();
            supportType.Checked = Convert.ToBoolean(supportTypeCombo.Value);
            supportType.CheckedChanged += supportType_CheckedChanged;

            // These updates run last, after every control holds the new node's values, and before
            // drawing resumes.
            CheckInfillDensityState();

            ChangeSupportEnableState();


            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Writes one extruder's adhesion values into the adhesion controls, with
        /// extruder_AdhesionValueChanged or extruder_AdhesionCheckedChanged detached during each
        /// write. There is no mixed mode here: each value must be a boxed float, or a bool for
        /// brimOutsideOnly, because unboxing a null throws NullReferenceException.
        /// </summary>
        public void LoadAdhesionParams(Dictionary<string, PresetsValueItem> extruder) {
            object paramValue = null;


            skirtBrimLineWidth.ValueChanged -= extruder_AdhesionValueChanged;
            paramValue = extruder[(string)skirtBrimLineWidth.Tag].Value;
            skirtBrimLineWidth.Value = (decimal)(float)paramValue;
            skirtBrimLineWidth.ValueChanged += extruder_AdhesionValueChanged;


            skirtGap.ValueChanged -= extruder_AdhesionValueChanged;
            paramValue = extruder[(string)skirtGap.Tag].Value;
            skirtGap.Value = (decimal)(float)paramValue;
            skirtGap.ValueChanged += extruder_AdhesionValueChanged;


            brimWidth.ValueChanged -= extruder_AdhesionValueChanged;
            paramValue = extruder[(string)brimWidth.Tag].Value;
            brimWidth.Value = (decimal)(float)paramValue;
            brimWidth.ValueChanged += extruder_AdhesionValueChanged;


            raftSurfaceLineWidth.ValueChanged -= extruder_AdhesionValueChanged;
            paramValue = extruder[(string)raftSurfaceLineWidth.Tag].Value;
            raftSurfaceLineWidth.Value = (decimal)(float)paramValue;
            raftSurfaceLineWidth.ValueChanged += extruder_AdhesionValueChanged;


            raftMargin.ValueChanged -= extruder_AdhesionValueChanged;
            paramValue = extruder[(string)raftMargin.Tag].Value;
            raftMargin.Value = (decimal)(float)paramValue;
            raftMargin.ValueChanged += extruder_AdhesionValueChanged;


            raftAirgap.ValueChanged -= extruder_AdhesionValueChanged;
            paramValue = extruder[(string)raftAirgap.Tag].Value;
            raftAirgap.Value = (decimal)(float)paramValue;
            raftAirgap.ValueChanged += extruder_AdhesionValueChanged;

            raftZOverlap.ValueChanged -= extruder_AdhesionValueChanged;
            paramValue = extruder[(string)raftZOverlap.Tag].Value;
            raftZOverlap.Value = (decimal)(float)paramValue;
            raftZOverlap.ValueChanged += extruder_AdhesionValueChanged;


            brimOutsideOnly.CheckedChanged -= extruder_AdhesionCheckedChanged;
            paramValue = extruder[(string)brimOutsideOnly.Tag].Value;
            brimOutsideOnly.Checked = (bool)paramValue;
            brimOutsideOnly.CheckedChanged += extruder_AdhesionCheckedChanged;
        }

        /// <summary>
        /// Only sets ErrorState; nothing in these methods clears it again.
        /// </summary>
        public void SetSupportInterfaceOffsetError() {
            if (supportEnable.Checked) {//! dont highlight disabled params
                supportInterfaceOffset.ErrorState = true;
            }
        }
        public void SetSupportOffsetError() {
            if (supportEnable.Checked) {//! dont highlight disabled params
                supportOffset.ErrorState = true;
            }
        }
        /// <summary>
        /// Marks the field that belongs to the selected adhesion type: skirtGap for SKIRT,
        /// brimWidth for BRIM, raftMargin for RAFT. Any other type value marks nothing, and nothing
        /// is marked while adhesion is switched off.
        /// </summary>
        public void SetAdhesionError() {
            if (adhesionEnable.Checked) {//! dont highlight disabled params
                switch ((adhesionType.SelectedItem as PresetsComboBoxItem).Value) {
                    case (int)AdhesionTypes.SKIRT:
                        skirtGap.ErrorState = true;
                        break;
                    case (int)AdhesionTypes.BRIM:
                        brimWidth.ErrorState = true;
                        break;
                    case (int)AdhesionTypes.RAFT:
                        raftMargin.ErrorState = true;
                        break;
                }
            }
        }
    }
}
