/*
 * Sets up one tab of print settings in a Windows Forms UI: captions, unit suffixes, tooltips and
 * the choice lists of its drop-downs. The constructor builds the designer controls and then calls
 * translate(), which looks up every visible string through Trans.T by key. It then stores the
 * nozzle flags and the preset dictionaries in fields, and fills each drop-down from a SlicingUtils
 * table. The support-type list depends on the multi-nozzle flag. The order matters: translate()
 * writes to controls that exist only after InitializeComponent has run.
 */
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.VelraNixPro;
using PolygonX.view.utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixSemiPro {
    public partial class VelraNixSemiProTab : UserControl {

        /// <summary>
        /// Fills every caption and tooltip in one pass by looking each key up through Trans.T.
        /// Caption keys start with L_, checkbox texts with CHBX_ and tooltip texts with TT_. A
        /// row's caption key and tooltip key share the same suffix, so a new row needs one entry of
        /// each kind. Keys are passed exactly as they stand, so renaming one here without renaming
        /// it in the translation source changes what the user sees.
        /// </summary>
        private void translate() {
            resolutionCaptionLabel.Text = Trans.T("L_VELRANIX_RESOLUTION");
            layerHeightLabel.Text = Trans.T("L_VELRANIX_RESOLUTION_LAYER_HEIGHT");

            // Every length-valued input shows its unit through FixedText, and all of them use the
            // same L_TASK_LENGTH_UNIT key. Changing that one translation therefore relabels every
            // length field on the tab at once.
            layerHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            firstLayerHeightLabel.Text = Trans.T("L_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT");

            firstLayerHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            infillCaptionLabel.Text = Trans.T("L_VELRANIX_INFILL");
            infillWidthLabel.Text = Trans.T("L_VELRANIX_INFILL_WIDTH");

            infillWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            infillDensityLabel.Text = Trans.T("L_VELRANIX_INFILL_DENSITY");
            infillPatternLabel.Text = Trans.T("L_VELRANIX_INFILL_PATTERN");

            perimOverlapLabel.Text = Trans.T("L_VELRANIX_INFILL_PERIM_OVERLAP");
            infillLayersFreqLabel.Text = Trans.T("L_VELRANIX_INFILL_LAYERS_FREQ");

            shellCaptionLabel.Text = Trans.T("L_VELRANIX_SHELL");
            perimsCountLabel.Text = Trans.T("L_VELRANIX_SHELL_LOOPS_COUNT");
            perimWidthLabel.Text = Trans.T("L_VELRANIX_SHELL_ALL_PERIM_WIDTH");

            perimWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            wallPrintingOrderLabel.Text = Trans.T("L_VELRANIX_SHELL_WALL_PRINTING_ORDER");
            topBottomWidthLabel.Text = Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_WIDTH");

            topBottomWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            topLayersCountLabel.Text = Trans.T("L_VELRANIX_SHELL_TOP_LAYERS_COUNT");
            bottomLayersCountLabel.Text = Trans.T("L_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT");

            topBottomPatternLabel.Text = Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_PATTERN");

            seamCaptionLabel.Text = Trans.T("L_VELRANIX_SEAM");
            seamTypeLabel.Text = Trans.T("L_VELRANIX_SEAM_TYPE");

            seamAlignmentLabel.Text = Trans.T("L_VELRANIX_SEAM_ALIGNMENT");

            // Checkboxes carry their own text instead of sitting beside a separate label, so they
            // take CHBX_ keys on Text. This applies to adhesionEnable here and to brimOutsideOnly,
            // supportEnable and supportType further down.
            adhesionEnable.Text = Trans.T("CHBX_VELRANIX_ADHESION_ENABLE");
            adhesionTypeLabel.Text = Trans.T("L_VELRANIX_ADHESION_TYPE");
            raftSurfaceLineWidthLabel.Text = Trans.T("L_VELRANIX_RAFT_LINE_WIDTH");

            raftSurfaceLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            raftMarginLabel.Text = Trans.T("L_VELRANIX_RAFT_MARGIN");

            raftMargin.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            raftAirgapLabel.Text = Trans.T("L_VELRANIX_RAFT_AIRGAP");

            raftAirgap.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            raftZOverlapLabel.Text = Trans.T("L_VELRANIX_RAFT_Z_OVERLAP");

            raftZOverlap.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            skirtBrimLineWidthLabel.Text = Trans.T("L_VELRANIX_SKIRT_BRIM_LINE_WIDTH");

            skirtBrimLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            skirtGapLabel.Text = Trans.T("L_VELRANIX_SKIRT_GAP");

            skirtGap.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            brimWidthLabel.Text = Trans.T("L_VELRANIX_BRIM_WIDTH");

            brimWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            brimOutsideOnly.Text = Trans.T("CHBX_VELRANIX_BRIM_OUTSIDE_ONLY");

            // Only supportEnable receives a caption in this section. The extruder-nozzle selectors
            // get a tooltip below but no text from this method.
            supportEnable.Text = Trans.T("CHBX_VELRANIX_SUPPORT_ENABLE");
            supportLineWidthLabel.Text = Trans.T("L_VELRANIX_SUPPORT_LINE_WIDTH");

            supportLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportAngleLabel.Text = Trans.T("L_VELRANIX_SUPPORT_ANGLE");
            supportInfillRateLabel.Text = Trans.T("L_VELRANIX_SUPPORT_INFILL_RATE");

            supportWallCountLabel.Text = Trans.T("L_VELRANIX_SUPPORT_WALL_COUNT");
            support_Z_DistanceLabel.Text = Trans.T("L_VELRANIX_SUPPORT_Z_DISTANCE");

            support_Z_Distance.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            support_XY_DistanceLabel.Text = Trans.T("L_VELRANIX_SUPPORT_XY_DISTANCE");

            support_XY_Distance.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportOffsetLabel.Text = Trans.T("L_VELRANIX_SUPPORT_OFFSET");

            supportOffset.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportType.Text = Trans.T("CHBX_VELRANIX_SUPPORT_TYPE");
            supportTypeSelectionLabel.Text = Trans.T("L_VELRANIX_SUPPORT_TYPE_SELECTION");

            supportInterfaceLineWidthLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_OFFSET_LINE_WIDTH");

            supportInterfaceLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportInterfaceHeightLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_HEIGHT_ADV");

            supportInterfaceHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportInterfaceOffsetLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_OFFSET");

            supportInterfaceOffset.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportRoofDensityLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_ROOF_DENSITY");
            supportInterfaceInfillAnglesLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_ANGLES");

            // From here on, each row gets the same tooltip text twice, once on its label and once
            // on its input control. A row keeps working if either call is dropped, but the pointer
            // then shows nothing over that half of the row.
            supportInterfaceWallCountLabel.Text = Trans.T("L_VELRANIX_EXT_ISUPPORT_WALL_COUNT");

            // The label gets its tooltip directly, and the input control gets it through
            // ToolTipExtensions.SetToolTipAll, so the same text appears wherever the pointer rests on that
            // row.
            semiProToolTip.SetToolTip(layerHeightLabel, Trans.T("TT_VELRANIX_RESOLUTION_LAYER_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, layerHeight, Trans.T("TT_VELRANIX_RESOLUTION_LAYER_HEIGHT"));
            semiProToolTip.SetToolTip(firstLayerHeightLabel, Trans.T("TT_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, firstLayerHeight, Trans.T("TT_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT"));
            semiProToolTip.SetToolTip(infillWidthLabel, Trans.T("TT_VELRANIX_INFILL_WIDTH"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, infillWidth, Trans.T("TT_VELRANIX_INFILL_WIDTH"));

            semiProToolTip.SetToolTip(infillDensityLabel, Trans.T("TT_VELRANIX_INFILL_DENSITY"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, infillDensity, Trans.T("TT_VELRANIX_INFILL_DENSITY"));
            semiProToolTip.SetToolTip(infillPatternLabel, Trans.T("TT_VELRANIX_INFILL_PATTERN"));
            // Drop-down lists such as infillPattern, seamType, wallPrintingOrder,
            // topBottomPattern, adhesionType and supportTypeSelection get a plain SetToolTip.
            // Numeric inputs go through ToolTipExtensions.SetToolTipAll instead, which takes the
            // same tooltip component, control and text.
            semiProToolTip.SetToolTip(infillPattern, Trans.T("TT_VELRANIX_INFILL_PATTERN"));

            semiProToolTip.SetToolTip(infillLayersFreqLabel, Trans.T("TT_VELRANIX_INFILL_LAYERS_FREQ"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, infillLayersFreq, Trans.T("TT_VELRANIX_INFILL_LAYERS_FREQ"));
            semiProToolTip.SetToolTip(perimOverlapLabel, Trans.T("TT_VELRANIX_INFILL_PERIM_OVERLAP"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, perimOverlap, Trans.T("TT_VELRANIX_INFILL_PERIM_OVERLAP"));

            semiProToolTip.SetToolTip(seamTypeLabel, Trans.T("TT_VELRANIX_SEAM_TYPE"));
            semiProToolTip.SetToolTip(seamType, Trans.T("TT_VELRANIX_SEAM_TYPE"));

            semiProToolTip.SetToolTip(seamAlignmentLabel, Trans.T("TT_VELRANIX_SEAM_ALIGNMENT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, seamAlignment, Trans.T("TT_VELRANIX_SEAM_ALIGNMENT"));
            semiProToolTip.SetToolTip(perimsCountLabel, Trans.T("TT_VELRANIX_SHELL_LOOPS_COUNT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, perimsCount, Trans.T("TT_VELRANIX_SHELL_LOOPS_COUNT"));

            semiProToolTip.SetToolTip(perimWidthLabel, Trans.T("TT_VELRANIX_SHELL_ALL_PERIM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, perimWidth, Trans.T("TT_VELRANIX_SHELL_ALL_PERIM_WIDTH"));
            semiProToolTip.SetToolTip(wallPrintingOrderLabel, Trans.T("TT_VELRANIX_SHELL_WALL_PRINTING_ORDER"));

            semiProToolTip.SetToolTip(wallPrintingOrder, Trans.T("TT_VELRANIX_SHELL_WALL_PRINTING_ORDER"));
            semiProToolTip.SetToolTip(topBottomWidthLabel, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"));

            ToolTipExtensions.SetToolTipAll(semiProToolTip, topBottomWidth, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"));
            semiProToolTip.SetToolTip(topLayersCountLabel, Trans.T("TT_VELRANIX_SHELL_TOP_LAYERS_COUNT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, topLayersCount, Trans.T("TT_VELRANIX_SHELL_TOP_LAYERS_COUNT"));

            semiProToolTip.SetToolTip(bottomLayersCountLabel, Trans.T("TT_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, bottomLayersCount, Trans.T("TT_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT"));
            semiProToolTip.SetToolTip(topBottomPatternLabel, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"));

            semiProToolTip.SetToolTip(topBottomPattern, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"));
            // adhesionEnable is a checkbox with no separate label, so it is the only control given
            // the adhesion-enable tooltip.
            semiProToolTip.SetToolTip(adhesionEnable, Trans.T("TT_VELRANIX_ADHESION_ENABLE"));

            // adhesionExtruderNozzle is given only a tooltip here. No caption or FixedText for it
            // is set in this method.
            ToolTipExtensions.SetToolTipAll(semiProToolTip, adhesionExtruderNozzle, Trans.T("TT_VELRANIX_ADHESION_NOZZLE"));
            semiProToolTip.SetToolTip(adhesionTypeLabel, Trans.T("TT_VELRANIX_ADHESION_TYPE"));
            semiProToolTip.SetToolTip(adhesionType, Trans.T("TT_VELRANIX_ADHESION_TYPE"));

            semiProToolTip.SetToolTip(raftSurfaceLineWidthLabel, Trans.T("TT_VELRANIX_RAFT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, raftSurfaceLineWidth, Trans.T("TT_VELRANIX_RAFT_LINE_WIDTH"));

            semiProToolTip.SetToolTip(raftMarginLabel, Trans.T("TT_VELRANIX_RAFT_MARGIN"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, raftMargin, Trans.T("TT_VELRANIX_RAFT_MARGIN"));

            semiProToolTip.SetToolTip(raftAirgapLabel, Trans.T("TT_VELRANIX_RAFT_AIRGAP"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, raftAirgap, Trans.T("TT_VELRANIX_RAFT_AIRGAP"));

            semiProToolTip.SetToolTip(raftZOverlapLabel, Trans.T("TT_VELRANIX_RAFT_Z_OVERLAP"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, raftZOverlap, Trans.T("TT_VELRANIX_RAFT_Z_OVERLAP"));

            semiProToolTip.SetToolTip(skirtBrimLineWidthLabel, Trans.T("TT_VELRANIX_SKIRT_BRIM_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, skirtBrimLineWidth, Trans.T("TT_VELRANIX_SKIRT_BRIM_LINE_WIDTH"));

            semiProToolTip.SetToolTip(skirtGapLabel, Trans.T("TT_VELRANIX_SKIRT_GAP"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, skirtGap, Trans.T("TT_VELRANIX_SKIRT_GAP"));

            semiProToolTip.SetToolTip(brimWidthLabel, Trans.T("TT_VELRANIX_BRIM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, brimWidth, Trans.T("TT_VELRANIX_BRIM_WIDTH"));
            // brimOutsideOnly goes through SetToolTipAll, unlike adhesionEnable, supportEnable and
            // supportType, which are given theirs with a plain SetToolTip.
            ToolTipExtensions.SetToolTipAll(semiProToolTip, brimOutsideOnly, Trans.T("TT_VELRANIX_BRIM_OUTSIDE_ONLY"));

            semiProToolTip.SetToolTip(supportEnable, Trans.T("TT_VELRANIX_SUPPORT_ENABLE"));
            // As with adhesion, the support nozzle selector receives only a tooltip and no text
            // from translate().
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportExtruderNozzle, Trans.T("TT_VELRANIX_SUPPORT_NOZZLE"));

            semiProToolTip.SetToolTip(supportTypeSelectionLabel, Trans.T("TT_VELRANIX_SUPPORT_TYPE_SELECTION"));
            semiProToolTip.SetToolTip(supportTypeSelection, Trans.T("TT_VELRANIX_SUPPORT_TYPE_SELECTION"));
            semiProToolTip.SetToolTip(supportAngleLabel, Trans.T("TT_VELRANIX_SUPPORT_ANGLE"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportAngle, Trans.T("TT_VELRANIX_SUPPORT_ANGLE"));

            semiProToolTip.SetToolTip(supportLineWidthLabel, Trans.T("TT_VELRANIX_SUPPORT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportLineWidth, Trans.T("TT_VELRANIX_SUPPORT_LINE_WIDTH"));

            semiProToolTip.SetToolTip(supportInfillRateLabel, Trans.T("TT_VELRANIX_SUPPORT_INFILL_RATE"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportInfillRate, Trans.T("TT_VELRANIX_SUPPORT_INFILL_RATE"));

            semiProToolTip.SetToolTip(supportWallCountLabel, Trans.T("TT_VELRANIX_SUPPORT_WALL_COUNT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportWallCount, Trans.T("TT_VELRANIX_SUPPORT_WALL_COUNT"));

            semiProToolTip.SetToolTip(support_Z_DistanceLabel, Trans.T("TT_VELRANIX_SUPPORT_Z_DISTANCE"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, support_Z_Distance, Trans.T("TT_VELRANIX_SUPPORT_Z_DISTANCE"));

            semiProToolTip.SetToolTip(support_XY_DistanceLabel, Trans.T("TT_VELRANIX_SUPPORT_XY_DISTANCE"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, support_XY_Distance, Trans.T("TT_VELRANIX_SUPPORT_XY_DISTANCE"));

            semiProToolTip.SetToolTip(supportOffsetLabel, Trans.T("TT_VELRANIX_SUPPORT_OFFSET"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportOffset, Trans.T("TT_VELRANIX_SUPPORT_OFFSET"));

            semiProToolTip.SetToolTip(supportInterfaceLineWidthLabel, Trans.T("TT_VELRANIX_ISUPPORT_OFFSET_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportInterfaceLineWidth, Trans.T("TT_VELRANIX_ISUPPORT_OFFSET_LINE_WIDTH"));

            semiProToolTip.SetToolTip(supportInterfaceHeightLabel, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT_ADV"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportInterfaceHeight, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT_ADV"));

            semiProToolTip.SetToolTip(supportInterfaceOffsetLabel, Trans.T("TT_VELRANIX_ISUPPORT_OFFSET"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportInterfaceOffset, Trans.T("TT_VELRANIX_ISUPPORT_OFFSET"));

            semiProToolTip.SetToolTip(supportRoofDensityLabel, Trans.T("TT_VELRANIX_ISUPPORT_ROOF_DENSITY"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportRoofDensity, Trans.T("TT_VELRANIX_ISUPPORT_ROOF_DENSITY"));
            semiProToolTip.SetToolTip(supportInterfaceInfillAnglesLabel, Trans.T("TT_VELRANIX_ISUPPORT_ANGLES"));

            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportInterfaceInfillAngles, Trans.T("TT_VELRANIX_ISUPPORT_ANGLES"));
            // supportType is a checkbox whose own Text was set from CHBX_VELRANIX_SUPPORT_TYPE, so
            // it has no label partner to share this tooltip with.
            semiProToolTip.SetToolTip(supportType, Trans.T("TT_VELRANIX_SUPPORT_TYPE"));

            semiProToolTip.SetToolTip(supportInterfaceWallCountLabel, Trans.T("TT_VELRANIX_EXT_ISUPPORT_WALL_COUNT"));
            ToolTipExtensions.SetToolTipAll(semiProToolTip, supportInterfaceWallCount, Trans.T("TT_VELRANIX_EXT_ISUPPORT_WALL_COUNT"));
        }

        bool AdvSupportParamsSelected = true;

        /// <summary>
        /// nozzlesType selects how many support types the user may choose from. The three
        /// dictionaries are held as given, so they are the same objects the caller keeps, and
        /// extruders is keyed by an int per extruder.
        /// </summary>
        public VelraNixSemiProTab(bool nozzlesType, bool series2, NozzleType[] nozzles,
            Dictionary<string, PresetsValueItem> common,
            Dictionary<string, PresetsValueItem> global,
            Dictionary<int, Dictionary<string, PresetsValueItem>> extruders) {

            // InitializeComponent must come first, because translate() assigns Text and tooltips
            // to controls that are created there. Reversing the two calls would make translate()
            // dereference fields that are still null.
            InitializeComponent();
            translate();

            // These assignments follow translate(), which reads none of them. The support-type
            // branch at the end of this constructor, though, reads isMultiNozzleType, so this line
            // must stay above it.
            isMultiNozzleType = nozzlesType;
            isSeries2 = series2;

            nozzlesDict = nozzles;
            commonDict = common;
            globalDict = global;
            extrudersDict = extruders;

            // Each list is cleared before filling, so the drop-down holds exactly the entries of
            // its SlicingUtils table and nothing left from the designer. Only the values are added
            // and the int keys are dropped. A drop-down index is therefore the entry's position in
            // enumeration order, not its key. If a table enumerated keys 0, 2 and 5, the entry for
            // key 5 would sit at index 2.
            infillPattern.Items.Clear();
            foreach (KeyValuePair<int, PresetsComboBoxItem> p in SlicingUtils.InfillPatternsList) {
                infillPattern.Items.Add(p.Value);
            }

            wallPrintingOrder.Items.Clear();
            foreach (KeyValuePair<int, PresetsComboBoxItem> p in SlicingUtils.WallPrintingOrderPatternsList) {
                wallPrintingOrder.Items.Add(p.Value);
            }

            topBottomPattern.Items.Clear();
            foreach (KeyValuePair<int, PresetsComboBoxItem> p in SlicingUtils.SkinPatternsList) {
                topBottomPattern.Items.Add(p.Value);
            }

            seamType.Items.Clear();
            foreach (KeyValuePair<int, PresetsComboBoxItem> p in SlicingUtils.SeamTypesList) {
                seamType.Items.Add(p.Value);
            }

            adhesionType.Items.Clear();
            // The table name AdhezionTypesList is used as it stands in SlicingUtils.
            foreach (KeyValuePair<int, PresetsComboBoxItem> p in SlicingUtils.AdhezionTypesList) {
                adhesionType.Items.Add(p.Value);
            }

            // With a multi-nozzle setup every support type in SlicingUtils.SupportTypeList is
            // offered. Otherwise the single item SupportTypeList[0] is added, so that drop-down
            // has exactly one choice.
            supportTypeSelection.Items.Clear();
            if (isMultiNozzleType) {
                foreach (KeyValuePair<int, PresetsComboBoxItem> p in SlicingUtils.SupportTypeList) {
                    supportTypeSelection.Items.Add(p.Value);
                }
            } else {
                // This indexes SupportTypeList by 0 rather than enumerating it, so which entry
                // appears depends on what that indexer returns for 0 in the table's own type.
                supportTypeSelection.Items.Add(SlicingUtils.SupportTypeList[0]);
            }
        }
    }
}
