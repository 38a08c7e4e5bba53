/*
 * Settings panel for one profile page: it shows layer heights, infill, shell and seam parameters,
 * loads them from a tree node's dictionary and reports most edits outward through events. The
 * constructor fills the pattern combos from SlicingUtils lists, and LoadParams must run before any
 * handler that reads the local dictionary. Each control's Tag holds the settings key it stands
 * for, so handlers raise LocalValueChanged or GlobalValueChanged with that key, usually followed
 * by StandardPresetChanged. CalculateWidthsFromLayerHeight and CalculateParamsFromLayerHeight
 * derive line widths and the infill layer frequency from a chosen layer height and the nozzle
 * values, and the second also writes straight into every model's override dictionaries.
 * Programmatic updates detach the matching control handler first, so only the events raised
 * explicitly go out.
 */
using LidorSystems.IntegralUI.Lists;
using NLog;
using PolygonX.model;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixPro
{
    public partial class VelraNixPrintResolutionTab : UserControl
    {
        /// <summary>
        /// Raised after a nozzle switch moves, right after LocalValueChanged. The sender argument
        /// is the switch's Tag, an extruder key such as infill_extruder_nr, and the int is the
        /// switch position cast from SwitchPos.
        /// </summary>
        public event EventHandler<int> NozzleSwitchValueChanged;
        /// <summary>
        /// Carries a global key (layer_height or layer_height_0) as the sender argument and the new
        /// height in mm as a boxed float.
        /// </summary>
        public event EventHandler<object> GlobalValueChanged;
        /// <summary>
        /// Carries a settings key as the sender argument and the new value. The runtime type of the
        /// value depends on the key: float for sizes, percents and angles, string pattern names for
        /// combos, bool for flags and for the wall order pair, int for extruder numbers, and a
        /// double from Math.Truncate for wall_line_count.
        /// </summary>
        public event EventHandler<object> LocalValueChanged;
        /// <summary>
        /// Raised after most user edits, after the value event. The nozzle switch handler does not
        /// raise it, and the two recalculation methods do not raise it directly.
        /// </summary>
        public event EventHandler StandardPresetChanged;

        /// <summary>
        /// Set once in the constructor. When false, LoadParams hides every nozzle switch and its
        /// label, and the second nozzle value is never read, so w1 and freq1 equal w0 and freq0.
        /// </summary>
        private bool isMultiNozzleType;
        /// <summary>
        /// Nozzle values indexed by extruder. The width formulas cast an entry to int and divide by
        /// 100, so an entry whose int value is 40 gives 0.4. Index 1 is read only in multi-nozzle
        /// mode.
        /// </summary>
        private NozzleType[] nozzlesDict;

        /// <summary>
        /// Settings of the node last passed to LoadParams: the base dictionary, a group's own
        /// override or one model's override. It is null until LoadParams runs, and
        /// SetSecondWallsState and CheckSeamHideValueState read it, so neither may run before the
        /// first load.
        /// </summary>
        private Dictionary<string, PresetsValueItem> local; // in mm/deg in same order as the nodes
        /// <summary>
        /// Supplied by the constructor and kept as the same dictionary object. Only layer_height
        /// and layer_height_0 are read, in LoadParams. This class never writes it: edits to the
        /// heights leave through GlobalValueChanged.
        /// </summary>
        private Dictionary<string, PresetsValueItem> globalDict; // in mm

        /// <summary> Инициализация указанных в разделе контролов
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строки 4.2.1,4.2.3абд,4.2.4а</see> </summary>
        private void translate()
        {
            // Only texts and tooltips are set here. Values, items and enable states come later
            // from the constructor and LoadParams. Each label and unit suffix replaces the
            // designer's literal text with the string Trans.T returns for its key.
            resolutionCaptionLabel.Text = Trans.T("L_VELRANIX_RESOLUTION");
            layerHeightLabel.Text = Trans.T("L_VELRANIX_RESOLUTION_LAYER_HEIGHT");
            // This sets the unit suffix drawn inside the length boxes. The percent boxes keep the
            // % suffix they get in the designer.
            layerHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            firstLayerHeightLabel.Text = Trans.T("L_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT");
            firstLayerHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");

            infillCaptionLabel.Text = Trans.T("L_VELRANIX_INFILL");
            infillWidthLabel.Text = Trans.T("L_VELRANIX_INFILL_WIDTH");
            infillWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            infillDensityLabel.Text = Trans.T("L_VELRANIX_INFILL_DENSITY");
            infillPatternLabel.Text = Trans.T("L_VELRANIX_INFILL_PATTERN");
            perimOverlapLabel.Text = Trans.T("L_VELRANIX_INFILL_PERIM_OVERLAP");
            skinOverlapLabel.Text = Trans.T("L_VELRANIX_INFILL_SKIN_OVERLAP");
            infillLayersFreqLabel.Text = Trans.T("L_VELRANIX_INFILL_LAYERS_FREQ");
            infillNozzleLabel.Text = Trans.T("L_VELRANIX_INFILL_NOZZLE");
            zigzagInfillConnect.Text = Trans.T("CHBX_VELRANIX_INFILL_CONNECT");

            shellCaptionLabel.Text = Trans.T("L_VELRANIX_SHELL");
            perimsCountLabel.Text = Trans.T("L_VELRANIX_SHELL_LOOPS_COUNT");
            wallPrintingOrderLabel.Text = Trans.T("L_VELRANIX_SHELL_WALL_PRINTING_ORDER");
            extPerimWidthLabel.Text = Trans.T("L_VELRANIX_SHELL_EXT_PERIM_WIDTH");
            extPerimWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            firstPerimWidthLabel.Text = Trans.T("L_VELRANIX_SHELL_FIRST_PERIM_WIDTH");
            firstPerimWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            perimWidthLabel.Text = Trans.T("L_VELRANIX_SHELL_PERIM_WIDTH");
            perimWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            extPerimNozzleLabel.Text = Trans.T("L_VELRANIX_SHELL_EXT_PERIM_NOZZLE");
            firstPerimNozzleLabel.Text = Trans.T("L_VELRANIX_SHELL_FIRST_PERIM_NOZZLE");
            perimNozzleLabel.Text = Trans.T("L_VELRANIX_SHELL_PERIM_NOZZLE");
            topBottomWidthLabel.Text = Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_WIDTH");
            topBottomWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            topLayersCountLabel.Text = Trans.T("L_VELRANIX_SHELL_TOP_LAYERS_COUNT");
            bottomLayersCountLabel.Text = Trans.T("L_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT");
            topBottomPatternLabel.Text = Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_PATTERN");
            topLayersNozzleLabel.Text = Trans.T("L_VELRANIX_SHELL_TOP_LAYERS_NOZZLE");
            bottomLayersNozzleLabel.Text = Trans.T("L_VELRANIX_SHELL_BOTTOM_LAYERS_NOZZLE");

            seamCaptionLabel.Text = Trans.T("L_VELRANIX_SEAM");
            seamTypeLabel.Text = Trans.T("L_VELRANIX_SEAM_TYPE");
            seamAlignmentLabel.Text = Trans.T("L_VELRANIX_SEAM_ALIGNMENT");
            seamUsingCornersLabel.Text = Trans.T("L_VELRANIX_SEAM_CORNERS_TYPE");
            seamCrossLabel.Text = Trans.T("L_VELRANIX_SEAM_CROSS");
            seamHideValueLabel.Text = Trans.T("L_VELRANIX_SEAM_HIDE_VALUE");
            seamHideValue.FixedText = Trans.T("L_TASK_LENGTH_UNIT");

            // Most tooltips are set on a label and on its input alike. Composite inputs (text
            // boxes, up-downs, switches, the checkbox and the round switch) go through
            // ToolTipExtensions.SetToolTipAll, and the combo boxes get SetToolTip directly.
            resolutionToolTip.SetToolTip(layerHeightLabel, Trans.T("TT_VELRANIX_RESOLUTION_LAYER_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, layerHeight, Trans.T("TT_VELRANIX_RESOLUTION_LAYER_HEIGHT"));
            resolutionToolTip.SetToolTip(firstLayerHeightLabel, Trans.T("TT_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, firstLayerHeight, Trans.T("TT_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT"));

            resolutionToolTip.SetToolTip(infillWidthLabel, Trans.T("TT_VELRANIX_INFILL_WIDTH"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, infillWidth, Trans.T("TT_VELRANIX_INFILL_WIDTH"));
            resolutionToolTip.SetToolTip(infillDensityLabel, Trans.T("TT_VELRANIX_INFILL_DENSITY"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, infillDensity, Trans.T("TT_VELRANIX_INFILL_DENSITY"));
            resolutionToolTip.SetToolTip(infillPatternLabel, Trans.T("TT_VELRANIX_INFILL_PATTERN"));
            resolutionToolTip.SetToolTip(infillPattern, Trans.T("TT_VELRANIX_INFILL_PATTERN"));
            resolutionToolTip.SetToolTip(perimOverlapLabel, Trans.T("TT_VELRANIX_INFILL_PERIM_OVERLAP"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, perimOverlap, Trans.T("TT_VELRANIX_INFILL_PERIM_OVERLAP"));
            resolutionToolTip.SetToolTip(skinOverlapLabel, Trans.T("TT_VELRANIX_INFILL_SKIN_OVERLAP"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, skinOverlap, Trans.T("TT_VELRANIX_INFILL_SKIN_OVERLAP"));
            resolutionToolTip.SetToolTip(infillLayersFreqLabel, Trans.T("TT_VELRANIX_INFILL_LAYERS_FREQ"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, infillLayersFreq, Trans.T("TT_VELRANIX_INFILL_LAYERS_FREQ"));
            resolutionToolTip.SetToolTip(infillNozzleLabel, Trans.T("TT_VELRANIX_INFILL_NOZZLE"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, infillNozzle, Trans.T("TT_VELRANIX_INFILL_NOZZLE"));
            // The checkbox carries its own text, so it is the only input here with no separate
            // label tooltip.
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, zigzagInfillConnect, Trans.T("TT_VELRANIX_INFILL_CONNECT"));

            resolutionToolTip.SetToolTip(perimsCountLabel, Trans.T("TT_VELRANIX_SHELL_LOOPS_COUNT"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, perimsCount, Trans.T("TT_VELRANIX_SHELL_LOOPS_COUNT"));
            resolutionToolTip.SetToolTip(wallPrintingOrderLabel, Trans.T("TT_VELRANIX_SHELL_WALL_PRINTING_ORDER"));
            resolutionToolTip.SetToolTip(wallPrintingOrder, Trans.T("TT_VELRANIX_SHELL_WALL_PRINTING_ORDER"));
            resolutionToolTip.SetToolTip(extPerimWidthLabel, Trans.T("TT_VELRANIX_SHELL_EXT_PERIM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, extPerimWidth, Trans.T("TT_VELRANIX_SHELL_EXT_PERIM_WIDTH"));
            resolutionToolTip.SetToolTip(firstPerimWidthLabel, Trans.T("TT_VELRANIX_SHELL_FIRST_PERIM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, firstPerimWidth, Trans.T("TT_VELRANIX_SHELL_FIRST_PERIM_WIDTH"));
            resolutionToolTip.SetToolTip(perimWidthLabel, Trans.T("TT_VELRANIX_SHELL_PERIM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, perimWidth, Trans.T("TT_VELRANIX_SHELL_PERIM_WIDTH"));
            resolutionToolTip.SetToolTip(extPerimNozzleLabel, Trans.T("TT_VELRANIX_SHELL_EXT_PERIM_NOZZLE"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, extPerimNozzle, Trans.T("TT_VELRANIX_SHELL_EXT_PERIM_NOZZLE"));
            resolutionToolTip.SetToolTip(firstPerimNozzleLabel, Trans.T("TT_VELRANIX_SHELL_FIRST_PERIM_NOZZLE"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, firstPerimNozzle, Trans.T("TT_VELRANIX_SHELL_FIRST_PERIM_NOZZLE"));
            resolutionToolTip.SetToolTip(perimNozzleLabel, Trans.T("TT_VELRANIX_SHELL_PERIM_NOZZLE"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, perimNozzle, Trans.T("TT_VELRANIX_SHELL_PERIM_NOZZLE"));
            resolutionToolTip.SetToolTip(topBottomWidthLabel, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, topBottomWidth, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"));
            resolutionToolTip.SetToolTip(topLayersCountLabel, Trans.T("TT_VELRANIX_SHELL_TOP_LAYERS_COUNT"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, topLayersCount, Trans.T("TT_VELRANIX_SHELL_TOP_LAYERS_COUNT"));
            resolutionToolTip.SetToolTip(bottomLayersCountLabel, Trans.T("TT_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, bottomLayersCount, Trans.T("TT_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT"));
            resolutionToolTip.SetToolTip(topBottomPatternLabel, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"));
            resolutionToolTip.SetToolTip(topBottomPattern, Trans.T("TT_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"));
            resolutionToolTip.SetToolTip(topLayersNozzleLabel, Trans.T("TT_VELRANIX_SHELL_TOP_LAYERS_NOZZLE"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, topLayersNozzle, Trans.T("TT_VELRANIX_SHELL_TOP_LAYERS_NOZZLE"));
            resolutionToolTip.SetToolTip(bottomLayersNozzleLabel, Trans.T("TT_VELRANIX_SHELL_BOTTOM_LAYERS_NOZZLE"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, bottomLayersNozzle, Trans.T("TT_VELRANIX_SHELL_BOTTOM_LAYERS_NOZZLE"));

            resolutionToolTip.SetToolTip(seamTypeLabel, Trans.T("TT_VELRANIX_SEAM_TYPE"));
            resolutionToolTip.SetToolTip(seamType, Trans.T("TT_VELRANIX_SEAM_TYPE"));
            resolutionToolTip.SetToolTip(seamUsingCornersLabel, Trans.T("TT_VELRANIX_SEAM_USE_CORNERS"));
            resolutionToolTip.SetToolTip(seamUsingCorners, Trans.T("TT_VELRANIX_SEAM_USE_CORNERS"));
            resolutionToolTip.SetToolTip(seamCrossLabel, Trans.T("TT_VELRANIX_SEAM_CROSS"));
            resolutionToolTip.SetToolTip(seamCross, Trans.T("TT_VELRANIX_SEAM_CROSS"));
            resolutionToolTip.SetToolTip(seamAlignmentLabel, Trans.T("TT_VELRANIX_SEAM_ALIGNMENT"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, seamAlignment, Trans.T("TT_VELRANIX_SEAM_ALIGNMENT"));
            resolutionToolTip.SetToolTip(seamHideValueLabel, Trans.T("TT_VELRANIX_SEAM_HIDE_VALUE"));
            ToolTipExtensions.SetToolTipAll(resolutionToolTip, seamHideValue, Trans.T("TT_VELRANIX_SEAM_HIDE_VALUE"));
        }

        /// <summary>
        /// Constructs the layout
        /// <see href="XREF:VELRANIX:RESOLUTION">строки 4.2.1,4.2.3абд,4.2.4а</see>
        /// </summary>
        public VelraNixPrintResolutionTab(bool nozzlesType, NozzleType[] nozzles, Dictionary<string, PresetsValueItem> global)
        {
            // InitializeComponent must come first because translate writes to the controls it
            // creates. The fields are assigned afterwards because translate uses none of them.
            InitializeComponent();
            translate();


            // nozzlesType becomes the multi-nozzle flag. The array and the dictionary are kept by
            // reference, so later changes made by the owner are visible here.
            this.isMultiNozzleType = nozzlesType;
            this.nozzlesDict = nozzles;
            this.globalDict = global;


            // The designer-created combos start with empty item arrays. Each combo is filled with
            // the values of one SlicingUtils list in that list's enumeration order. Later lookups
            // match these same item objects by PatternName or Value, so LoadParams and the
            // recalculation methods can only select what was added here.
            infillPattern.Items.Clear();
            foreach (var item in SlicingUtils.InfillPatternsList)
            {
                infillPattern.Items.Add(item.Value);
            }

            wallPrintingOrder.Items.Clear();
            foreach (var item in SlicingUtils.WallPrintingOrderPatternsList)
            {
                wallPrintingOrder.Items.Add(item.Value);
            }

            topBottomPattern.Items.Clear();
            foreach (var item in SlicingUtils.SkinPatternsList)
            {
                topBottomPattern.Items.Add(item.Value);
            }

            seamType.Items.Clear();
            foreach (var item in SlicingUtils.ProSeamTypesList)
            {
                seamType.Items.Add(item.Value);
            }

            seamUsingCorners.Items.Clear();
            foreach (var item in SlicingUtils.SeamCornersTypesList)
            {
                // The weighted corner type is never offered. LoadParams replaces a stored weighted
                // value with the base corner type and reports the replacement, because no item
                // here could show it.
                if (item.Value.PatternName == "z_seam_corner_weighted")
                    continue;
                seamUsingCorners.Items.Add(item.Value);
            }

            seamCross.Items.Clear();
            foreach (var item in SlicingUtils.SeamCrossTypesList)
            {
                seamCross.Items.Add(item.Value);
            }
        }

        /// <summary> Загрузка выбранных в дереве параметров 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3,4.2.4, tree:base</see> </summary>
        /// <param name="node"></param>
        public void LoadParams(TreeListViewNode node)
        {
            // val is reused for every single-key read below. A null value sets the control's mixed
            // mode and leaves its shown value as it was.
            Object val = null;
            // The tree level decides where the settings live. Level 0 keeps its dictionary in the
            // Tag. Level 1 is a group whose STL holds overrides with index 0 for the group itself.
            // Level 2 is a model whose entry sits at its position under the parent plus one, so
            // the third model (Index 2) reads meshesVelraNixOverrides[3].
            switch (node.Level)
            {
                // base
                case 0:
                    local = node.Tag as Dictionary<string, PresetsValueItem>;
                    break;
                // group
                case 1:
                    local = (node.Tag as STL).meshesVelraNixOverrides[0];
                    break;
                // model
                case 2:
                    STL parent = node.Parent.Tag as STL;
                    local = parent.meshesVelraNixOverrides[node.Index + 1];
                    break;
                default:
                    local = null;
                    break;
            }
            // A level beyond 2, or a level-0 Tag that is not a settings dictionary, leaves local
            // null and stops the load with an exception before any control changes.
            if (local == null)
                throw new Exception("LoadParams: local dictionary is null");

            // высота слоя:
            layerHeight.ValueChanged -= new EventHandler(global_ValueChanged);
            // Detaching the handler before the assignment keeps the programmatic set from raising
            // GlobalValueChanged and StandardPresetChanged. Removing a freshly built delegate
            // works because delegates compare by target and method. The stored value must be a
            // boxed float, because unboxing a boxed double or int as float throws.
            layerHeight.Value = (decimal)(float)globalDict["layer_height"].Value; // мм
            // Layer heights are global, so they are editable only while the base node is shown.
            // Group and model nodes display them read-only.
            layerHeight.Enabled = (node.Level == 0);
            layerHeight.ValueChanged += new EventHandler(global_ValueChanged);


            firstLayerHeight.ValueChanged -= new EventHandler(global_ValueChanged);
            firstLayerHeight.Value = (decimal)(float)globalDict["layer_height_0"].Value; // мм
            firstLayerHeight.Enabled = (node.Level == 0);
            firstLayerHeight.ValueChanged += new EventHandler(global_ValueChanged);

            // infill:
            infillWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            val = local["infill_line_width"].Value;
            // The same sequence repeats for each setting below: detach, read by key, set mixed
            // mode from null, assign only a non-null value, reattach. A missing key throws
            // KeyNotFoundException, so every key read here must exist in each dictionary this
            // method can receive.
            infillWidth.IsMixedMode = (val == null);
            if (val != null)
                infillWidth.Value = (decimal)(float)val; // мм
            infillWidth.ValueChanged += new EventHandler(local_ValueChanged);

            infillDensity.ValueChanged -= new EventHandler(infillDensity_ValueChanged);
            val = local["infill_sparse_density"].Value;
            infillDensity.IsMixedMode = (val == null);
            if (val != null)
                infillDensity.Value = (decimal)(float)val; // %
            infillDensity.ValueChanged += new EventHandler(infillDensity_ValueChanged);

            infillPattern.SelectedIndexChanged -= new EventHandler(infillPattern_SelectedIndexChanged);
            // The stored pattern name is matched against the combo's items. An unknown or null
            // name leaves the previous selection untouched and turns on mixed mode.
            PresetsComboBoxItem item = infillPattern.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.PatternName == (string) local["infill_pattern"].Value).FirstOrDefault();
            if (item != null)
                infillPattern.SelectedItem = item;
            infillPattern.IsMixedMode = (item == null);
            infillPattern.SelectedIndexChanged += new EventHandler(infillPattern_SelectedIndexChanged);

            perimOverlap.ValueChanged -= new EventHandler(perimOverlap_ValueChanged);
            val = local["infill_overlap"].Value;
            perimOverlap.IsMixedMode = (val == null);
            if (val != null)
                perimOverlap.Value = (decimal)(float)val; // %
            perimOverlap.ValueChanged += new EventHandler(perimOverlap_ValueChanged);

            skinOverlap.ValueChanged -= new EventHandler(local_ValueChanged);
            val = local["skin_overlap"].Value;
            skinOverlap.IsMixedMode = (val == null);
            if (val != null)
                skinOverlap.Value = (decimal)(float)val; // %
            skinOverlap.ValueChanged += new EventHandler(local_ValueChanged);

            infillLayersFreq.ValueChanged -= new EventHandler(infillLayersFreq_ValueChanged);
            val = local["infill_sparse_thickness"].Value;
            infillLayersFreq.IsMixedMode = ((val == null));
            // The stored thickness is converted back to a multiple of the current layer height and
            // truncated to int, so 0.4 mm over a 0.2 mm layer gives 2. layerHeight is loaded
            // above, so this block must stay after the layer height block.
            if (val != null)
                infillLayersFreq.Value = (int)((float)val / (float)layerHeight.Value); // кратность
            infillLayersFreq.ValueChanged += new EventHandler(infillLayersFreq_ValueChanged);

            infillNozzle.ValueChanged -= new EventHandler(local_LCSValueChanged);
            val = local["infill_extruder_nr"].Value;
            infillNozzle.IsMixedMode = (val == null);
            // The stored extruder number must be a boxed int. It is cast to SwitchPos directly.
            if (val != null)
                infillNozzle.SwitchPosition = (SwitchPos)(int)val; // 0,1
            // In single-nozzle mode the switch and its label are hidden but still loaded, so a
            // stored value is kept. Nothing here shows them again, because visibility depends only
            // on the constructor flag.
            if (isMultiNozzleType == false)
            {
                infillNozzleLabel.Visible = false;
                infillNozzle.Visible = false;
            }
            infillNozzle.ValueChanged += new EventHandler(local_LCSValueChanged);

            zigzagInfillConnect.CheckedChanged -= new EventHandler(local_CheckedChanged);
            val = local["zig_zaggify_infill"].Value;
            // The connect flag must be a boxed bool. Checked is set while the checkbox handler is
            // detached, so no value is sent back.
            zigzagInfillConnect.IsMixedMode = (val == null);
            if (val != null)
                zigzagInfillConnect.Checked = (bool)val;
            zigzagInfillConnect.CheckedChanged += new EventHandler(local_CheckedChanged);

            // shell:
            perimsCount.ValueChanged -= new EventHandler(perimsCount_ValueChanged);
            // The shell count is split over two keys. wall_line_count holds the whole number and
            // alternate_extra_perimeter flags an extra half step. Both must be known to show a
            // value, and a null in either gives mixed mode.
            Object val1 = local["wall_line_count"].Value;
            Object val2 = local["alternate_extra_perimeter"].Value;
            perimsCount.IsMixedMode = ((val1 == null) || (val2 == null));
            if ((val1 != null) && (val2 != null))
            {
                bool half = (bool)val2;
                // A half adds the control's Increment, which the designer sets to 0.5. For
                // example, 3 walls with the flag set shows 3.5, the inverse of what
                // perimsCount_ValueChanged sends. wall_line_count must be a boxed float here.
                perimsCount.Value = (decimal)((float)val1 + (half ? (float)perimsCount.Increment : 0f)); // кол-во с учётом .5;
            }
            perimsCount.ValueChanged += new EventHandler(perimsCount_ValueChanged);

            wallPrintingOrder.SelectedIndexChanged -= new EventHandler(wallPrintingOrder_SelectedIndexChanged);
            // Wall order is also stored as two flags. Three combinations map to items: optimize
            // off with outer first is standart, both on is outer_inner, and optimize on without
            // outer first is inner_outer. When both are off, no branch matches and the combo keeps
            // its earlier item.
            Object optimizeVal = local["optimize_wall_printing_order"].Value;
            Object outerInsetFirstVal = local["outer_inset_first"].Value;
            if (optimizeVal != null && outerInsetFirstVal != null)
            {
                if (!(bool)optimizeVal && (bool)outerInsetFirstVal)
                {
                    wallPrintingOrder.SelectedItem = wallPrintingOrder.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == "standart").FirstOrDefault();
                }
                if ((bool)optimizeVal && (bool)outerInsetFirstVal)
                {
                    wallPrintingOrder.SelectedItem = wallPrintingOrder.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == "outer_inner").FirstOrDefault();
                }
                if ((bool)optimizeVal && !(bool)outerInsetFirstVal)
                {
                    wallPrintingOrder.SelectedItem = wallPrintingOrder.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == "inner_outer").FirstOrDefault();
                }
            }
            // Mixed mode is decided by the two flags alone. A known pair with no matching item
            // therefore still counts as definite.
            wallPrintingOrder.IsMixedMode = (optimizeVal == null) || (outerInsetFirstVal == null);
            wallPrintingOrder.SelectedIndexChanged += new EventHandler(wallPrintingOrder_SelectedIndexChanged);

            extPerimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            val = local["wall_line_width_0"].Value;
            extPerimWidth.IsMixedMode = (val == null);
            if (val != null)
                extPerimWidth.Value = (decimal)(float)val; // мм
            extPerimWidth.ValueChanged += new EventHandler(local_ValueChanged);

            firstPerimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            val = local["wall_line_width_1"].Value;
            firstPerimWidth.IsMixedMode = (val == null);
            if (val != null)
                firstPerimWidth.Value = (decimal)(float)val; // мм
            firstPerimWidth.ValueChanged += new EventHandler(local_ValueChanged);

            perimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            val = local["wall_line_width_x"].Value;
            perimWidth.IsMixedMode = (val == null);
            if (val != null)
                perimWidth.Value = (decimal)(float)val; // мм
            perimWidth.ValueChanged += new EventHandler(local_ValueChanged);

            extPerimNozzle.ValueChanged -= new EventHandler(local_LCSValueChanged);
            val = local["wall_0_extruder_nr"].Value;
            extPerimNozzle.IsMixedMode = (val == null);
            if (val != null)
                extPerimNozzle.SwitchPosition = (SwitchPos)(int)val; // 0,1
            if (isMultiNozzleType == false)
            {
                extPerimNozzleLabel.Visible = false;
                extPerimNozzle.Visible = false;
            }
            extPerimNozzle.ValueChanged += new EventHandler(local_LCSValueChanged);

            firstPerimNozzle.ValueChanged -= new EventHandler(local_LCSValueChanged);
            val = local["wall_1_extruder_nr"].Value;
            firstPerimNozzle.IsMixedMode = (val == null);
            if (val != null)
                firstPerimNozzle.SwitchPosition = (SwitchPos)(int)val; // 0,1
            if (isMultiNozzleType == false)
            {
                firstPerimNozzleLabel.Visible = false;
                firstPerimNozzle.Visible = false;
            }
            firstPerimNozzle.ValueChanged += new EventHandler(local_LCSValueChanged);

            perimNozzle.ValueChanged -= new EventHandler(local_LCSValueChanged);
            val = local["wall_x_extruder_nr"].Value;
            perimNozzle.IsMixedMode = (val == null);
            if (val != null)
                perimNozzle.SwitchPosition = (SwitchPos)(int)val; // 0,1
            if (isMultiNozzleType == false)
            {
                perimNozzleLabel.Visible = false;
                perimNozzle.Visible = false;
            }
            perimNozzle.ValueChanged += new EventHandler(local_LCSValueChanged);

            topBottomWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            // From here on the key comes from the control's Tag set in the designer, so changing a
            // Tag changes which setting is read here and reported by the handlers.
            val = local[(string)topBottomWidth.Tag].Value;
            topBottomWidth.IsMixedMode = (val == null);
            if (val != null)
                topBottomWidth.Value = (decimal)(float)val; // мм
            topBottomWidth.ValueChanged += new EventHandler(local_ValueChanged);

            topLayersCount.ValueChanged -= new EventHandler(local_ValueChanged);
            val = local[(string)topLayersCount.Tag].Value;
            topLayersCount.IsMixedMode = (val == null);
            if (val != null)
                topLayersCount.Value = (decimal)(float)val; // слои
            topLayersCount.ValueChanged += new EventHandler(local_ValueChanged);

            bottomLayersCount.ValueChanged -= new EventHandler(local_ValueChanged);
            val = local[(string)bottomLayersCount.Tag].Value;
            bottomLayersCount.IsMixedMode = (val == null);
            if (val != null)
                bottomLayersCount.Value = (decimal)(float)val; // слои
            bottomLayersCount.ValueChanged += new EventHandler(local_ValueChanged);

            topBottomPattern.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            // SingleOrDefault throws if two items share a pattern name, so names in the skin
            // pattern list must be unique. The infill lookup above uses FirstOrDefault and
            // tolerates duplicates.
            item = topBottomPattern.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.PatternName == (string)local[(string)topBottomPattern.Tag].Value).SingleOrDefault();
            if (item != null)
                topBottomPattern.SelectedItem = item;
            topBottomPattern.IsMixedMode = (item == null);
            topBottomPattern.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);

            topLayersNozzle.ValueChanged -= new EventHandler(local_LCSValueChanged);
            val = local[(string)topLayersNozzle.Tag].Value;
            topLayersNozzle.IsMixedMode = (val == null);
            if (val != null)
                topLayersNozzle.SwitchPosition = (SwitchPos)(int)val; // 0,1
            if (isMultiNozzleType == false)
            {
                topLayersNozzleLabel.Visible = false;
                topLayersNozzle.Visible = false;
            }
            topLayersNozzle.ValueChanged += new EventHandler(local_LCSValueChanged);

            bottomLayersNozzle.ValueChanged -= new EventHandler(local_LCSValueChanged);
            val = local[(string)bottomLayersNozzle.Tag].Value;
            bottomLayersNozzle.IsMixedMode = (val == null);
            if (val != null)
                bottomLayersNozzle.SwitchPosition = (SwitchPos)(int)val; // 0,1
            if (isMultiNozzleType == false)
            {
                bottomLayersNozzleLabel.Visible = false;
                bottomLayersNozzle.Visible = false;
            }
            bottomLayersNozzle.ValueChanged += new EventHandler(local_LCSValueChanged);

            // seam:
            seamType.SelectedIndexChanged -= new EventHandler(seamType_SelectedIndexChanged);
            item = seamType.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.PatternName == (string)local[(string)seamType.Tag].Value).SingleOrDefault();
            if (item != null)
                seamType.SelectedItem = item;
            seamType.IsMixedMode = (item == null);
            seamType.SelectedIndexChanged += new EventHandler(seamType_SelectedIndexChanged);

            // This updates the enable states and the smooth corner entry for the loaded seam type,
            // because seamType's own handler was detached. It runs before the corner value is
            // loaded. A stored smooth corner can therefore only be matched when the seam type is
            // back or unselected; otherwise the entry is gone and mixed mode results.
            ChangeSeamType(true);

            seamUsingCorners.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            string mainValue = (string)local[(string)seamUsingCorners.Tag].Value;
            // A weighted corner value has no item, so it is replaced by the base corner type. That
            // replacement is reported through LocalValueChanged while loading, even though the
            // load otherwise keeps the control events detached.
            if (mainValue == "z_seam_corner_weighted")
            {
                LocalValueChanged?.Invoke(seamUsingCorners.Tag, SlicingUtils.SeamCornersTypesList[Utils.BaseSeamUsingCorners].PatternName);
                item = seamUsingCorners.Items
                   .OfType<PresetsComboBoxItem>().
                   Where(x => x.Value == Utils.BaseSeamUsingCorners).SingleOrDefault();
            }
            else
            {
                item = seamUsingCorners.Items
                    .OfType<PresetsComboBoxItem>().
                    Where(x => x.PatternName == mainValue).SingleOrDefault();
            }
            if (item != null)
                seamUsingCorners.SelectedItem = item;
            seamUsingCorners.IsMixedMode = (item == null);
            seamUsingCorners.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);

            seamCross.SelectedIndexChanged -= new EventHandler(seamCross_SelectedIndexChanged);
            item = seamCross.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.PatternName == (string)local[(string)seamCross.Tag].Value).SingleOrDefault();
            if (item != null)
                seamCross.SelectedItem = item;
            seamCross.IsMixedMode = (item == null);
            seamCross.SelectedIndexChanged += new EventHandler(seamCross_SelectedIndexChanged);

            seamAlignment.ValueChanged -= new EventHandler(local_RSCValueChanged);
            val = local[(string)seamAlignment.Tag].Value;
            seamAlignment.IsMixedMode = (val == null);
            // The stored angle is a float truncated to whole degrees for the round switch, so 90.7
            // shows as 90.
            if (val != null)
                seamAlignment.Value = (int)(float)val; // градусы
            seamAlignment.ValueChanged += new EventHandler(local_RSCValueChanged);
            
            seamHideValue.ValueChanged -= new EventHandler(seamHideValue_ValueChanged);
            // Only the start distance is read. In this class the finish distance is written
            // together with the start distance and gets the same value.
            val = local["z_seam_cross_0_start_distance"].Value;
            seamHideValue.IsMixedMode = (val == null);
            if (val != null)
                seamHideValue.Value = (decimal)(float)val; // мм
            seamHideValue.ValueChanged += new EventHandler(seamHideValue_ValueChanged);

            // Enable states depend on several controls at once, so they are recomputed after all
            // values are in place. SetSecondWallsState may also reset the seam cross selection and
            // report z_seam_cross_none.
            SetSecondWallsState();

            CheckInfillDensityState();
            CheckInfillConnectState();
            CheckSeamHideValueState();
        }

        /// <summary> Вычисление базиса для ширин печати при изменении высоты слоя 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Separate</see> </summary>
        /// <param name="layerIndex">индекс выбранной высоты слоя</param>
        /// <param name="isDraft">true = черновое, false = прочное</param>
        public void CalculateWidthsFromLayerHeight(string extruderType, int extruderIndex, int layerIndex, bool isDraft)
        {
            // Layer heights are looked up from the end of the table. layerIndex 0 reads the last
            // entry and 1 reads the one before it. An index at or past the length is out of range.
            float mm0 = SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1];
            // Nozzle entries are cast to int and divided by 100. In single-nozzle mode n1 copies
            // n0, so w1 equals w0 and freq1 equals freq0.
            float n0 = (int)nozzlesDict[0] / 100f;
            float n1 = n0;
            if (isMultiNozzleType)
                n1 = (int)nozzlesDict[1] / 100f;
            // Width is a quadratic in layer height, and n0 / n0 cancels, so the middle term is
            // just 2.22 * mm0. Example with n0 = 0.4 and mm0 = 0.2: 5.55 * 0.04 = 0.222, minus
            // 0.444, plus 0.664, gives 0.442 mm.
            float w0 = (2.22f / n0) * mm0 * mm0 - 2.22f * n0 / n0 * mm0 + 1.66f * n0;
            float w1 = (2.22f / n1) * mm0 * mm0 - 2.22f * n1 / n1 * mm0 + 1.66f * n1;

            float freq0 = 0f;
            // The fast infill frequency applies only to draft profiles whose layer is below 0.35
            // times the nozzle value. With n0 = 0.4 the limit is 0.14, so 0.1 mm layers take the
            // fast value and 0.2 mm layers take the base one.
            if (isDraft && mm0 < (0.35 * n0))
            {
                freq0 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                freq0 = Utils.BaseInfillLayersFreq;
            }
            float freq1 = 0f;
            if (isDraft && mm0 < (0.35 * n1))
            {
                freq1 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                freq1 = Utils.BaseInfillLayersFreq;
            }

            // extruderType names the group to recompute, and extruderIndex picks between the
            // nozzle 0 width and the other nozzle's width. Any other key does nothing. Each case
            // sets its controls with their handlers detached and reports the results itself,
            // without StandardPresetChanged.
            switch (extruderType)
            {
                case "infill_extruder_nr":
                    infillWidth.ValueChanged -= new EventHandler(local_ValueChanged);
                    infillWidth.Value = (extruderIndex == 0) ? (decimal)w0 : (decimal)w1;
                    // The reported width is read back from the control rather than taken from w0
                    // or w1.
                    LocalValueChanged?.Invoke("infill_line_width", (float)infillWidth.Value);
                    infillWidth.ValueChanged += new EventHandler(local_ValueChanged);
                    infillLayersFreq.ValueChanged -= new EventHandler(infillLayersFreq_ValueChanged);
                    infillLayersFreq.Value = (extruderIndex == 0) ? (decimal)freq0 : (decimal)freq1;
                    // Thickness is reported as layer height times frequency, so 0.2 mm with
                    // frequency 2 sends 0.4.
                    LocalValueChanged?.Invoke("infill_sparse_thickness", mm0 * (float)infillLayersFreq.Value);
                    infillLayersFreq.ValueChanged += new EventHandler(infillLayersFreq_ValueChanged);
                    perimOverlap.ValueChanged -= new EventHandler(perimOverlap_ValueChanged);
                    // A frequency above 1 forces the perimeter overlap to 0, the same rule
                    // perimOverlap_ValueChanged applies to user input. Otherwise the base overlap
                    // is restored.
                    perimOverlap.Value = (infillLayersFreq.Value > 1 ? 0 : (decimal)Utils.BasePerimOverlap);
                    LocalValueChanged?.Invoke("infill_overlap", (float)perimOverlap.Value);
                    perimOverlap.ValueChanged += new EventHandler(perimOverlap_ValueChanged);
                    break;
                case "surface_extruder_nr":
                    topBottomWidth.ValueChanged -= new EventHandler(local_ValueChanged);
                    topBottomWidth.Value = (extruderIndex == 0) ? (decimal)w0 : (decimal)w1;
                    LocalValueChanged?.Invoke("surface_line_width", (float)topBottomWidth.Value);
                    topBottomWidth.ValueChanged += new EventHandler(local_ValueChanged);
                    break;
                case "wall_0_extruder_nr":
                    extPerimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
                    extPerimWidth.Value = (extruderIndex == 0) ? (decimal)w0 : (decimal)w1;
                    LocalValueChanged?.Invoke("wall_line_width_0", (float)extPerimWidth.Value);
                    extPerimWidth.ValueChanged += new EventHandler(local_ValueChanged);
                    seamHideValue.ValueChanged -= new EventHandler(seamHideValue_ValueChanged);
                    // The seam hide depth follows the outer wall width, and both the start and
                    // finish distances are sent with that value.
                    seamHideValue.Value = (extruderIndex == 0) ? (decimal)w0 : (decimal)w1;
                    LocalValueChanged?.Invoke("z_seam_cross_0_start_distance", (float)seamHideValue.Value);
                    LocalValueChanged?.Invoke("z_seam_cross_0_finish_distance", (float)seamHideValue.Value);
                    seamHideValue.ValueChanged += new EventHandler(seamHideValue_ValueChanged);
                    break;
                case "wall_1_extruder_nr":
                    firstPerimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
                    firstPerimWidth.Value = (extruderIndex == 0) ? (decimal)w0 : (decimal)w1;
                    LocalValueChanged?.Invoke("wall_line_width_1", (float)firstPerimWidth.Value);
                    firstPerimWidth.ValueChanged += new EventHandler(local_ValueChanged);
                    break;
                case "wall_x_extruder_nr":
                    perimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
                    perimWidth.Value = (extruderIndex == 0) ? (decimal)w0 : (decimal)w1;
                    LocalValueChanged?.Invoke("wall_line_width_x", (float)perimWidth.Value);
                    perimWidth.ValueChanged += new EventHandler(local_ValueChanged);
                    break;
            }
        }

        /// <summary>
        /// This applies a layer height choice. It resets the shown page to base values for draft or
        /// strength. It then rewrites widths, infill thickness and overlap in every model's
        /// override and base-value dictionaries under the tree's first node, and in that node's
        /// base dictionary. Finally it shows the base dictionary's results. tree.Nodes[0] must be
        /// the base node, and its children must carry STL tags.
        /// </summary>
        public void CalculateParamsFromLayerHeight(int layerIndex, bool isDraft, TreeListView tree)
        {
            // The derivation of mm0, w0, w1, freq0 and freq1 matches
            // CalculateWidthsFromLayerHeight, including the reversed table index and the draft
            // threshold.
            float mm0 = SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1];
            float n0 = (int)nozzlesDict[0] / 100f;
            float n1 = n0;
            if (isMultiNozzleType)
                n1 = (int)nozzlesDict[1] / 100f;
            float w0 = (2.22f / n0) * mm0 * mm0 - 2.22f * n0 / n0 * mm0 + 1.66f * n0;
            float w1 = (2.22f / n1) * mm0 * mm0 - 2.22f * n1 / n1 * mm0 + 1.66f * n1;

            float freq0 = 0f;
            if (isDraft && mm0 < (0.35 * n0))
            {
                freq0 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                freq0 = Utils.BaseInfillLayersFreq;
            }
            float freq1 = 0f;
            if (isDraft && mm0 < (0.35 * n1))
            {
                freq1 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                freq1 = Utils.BaseInfillLayersFreq;
            }
            
            // common:
            layerHeight.ValueChanged -= new EventHandler(global_ValueChanged);
            // Both heights are set to the chosen value and reported as globals. The first layer is
            // not computed separately.
            layerHeight.Value = (decimal)mm0; // мм
            GlobalValueChanged?.Invoke(layerHeight.Tag, (float)layerHeight.Value); // мм
            layerHeight.ValueChanged += new EventHandler(global_ValueChanged);

            firstLayerHeight.ValueChanged -= new EventHandler(global_ValueChanged);
            firstLayerHeight.Value = (decimal)mm0; // мм
            GlobalValueChanged?.Invoke(firstLayerHeight.Tag, (float)firstLayerHeight.Value); // мм
            firstLayerHeight.ValueChanged += new EventHandler(global_ValueChanged);

            // infill:
            LocalValueChanged?.Invoke("infill_angles", Utils.BaseInfillAngles);

            // The infill angles are reset to the normal set first. The density handler is
            // detached, so the solid angles that a 100 % density would choose are not sent here.
            infillDensity.ValueChanged -= new EventHandler(infillDensity_ValueChanged);
            infillDensity.Value = (isDraft ? (decimal)Utils.BasePrototypeInfillDensity : (decimal)Utils.BaseRobastInfillDensity);// %
            LocalValueChanged?.Invoke(infillDensity.Tag, (float)infillDensity.Value);
            infillDensity.ValueChanged += new EventHandler(infillDensity_ValueChanged);

            infillPattern.SelectedIndexChanged -= new EventHandler(infillPattern_SelectedIndexChanged);
            // Single throws if the base pattern name is missing or duplicated, so
            // Utils.BaseInfillPatternDraft and BaseInfillPatternStrength must each name exactly
            // one item.
            infillPattern.SelectedItem = infillPattern.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.PatternName == (isDraft ? Utils.BaseInfillPatternDraft : Utils.BaseInfillPatternStrength)).Single();
            LocalValueChanged?.Invoke(infillPattern.Tag, (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName);
            infillPattern.SelectedIndexChanged += new EventHandler(infillPattern_SelectedIndexChanged);

            skinOverlap.ValueChanged -= new EventHandler(local_ValueChanged);
            skinOverlap.Value = (decimal)Utils.BaseSkinOverlap;// %
            LocalValueChanged?.Invoke(skinOverlap.Tag, (float)skinOverlap.Value);
            skinOverlap.ValueChanged += new EventHandler(local_ValueChanged);

            zigzagInfillConnect.CheckedChanged -= new EventHandler(local_CheckedChanged);
            zigzagInfillConnect.Checked = (Utils.BaseInfillConnectZigZag);
            LocalValueChanged?.Invoke(zigzagInfillConnect.Tag, zigzagInfillConnect.Checked);
            zigzagInfillConnect.CheckedChanged += new EventHandler(local_CheckedChanged);

            // seam:
            seamType.SelectedIndexChanged -= new EventHandler(seamType_SelectedIndexChanged);
            // The base seam type must match exactly one item by Value, because the next line
            // dereferences the selection.
            seamType.SelectedItem = seamType.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.Value == Utils.BaseSeamType).SingleOrDefault();
            LocalValueChanged?.Invoke(seamType.Tag, (seamType.SelectedItem as PresetsComboBoxItem).PatternName);
            seamType.SelectedIndexChanged += new EventHandler(seamType_SelectedIndexChanged);

            // seamType's handler is detached, so the enable states and the smooth corner entry are
            // refreshed here, before the corner type is chosen.
            ChangeSeamType(true);

            seamUsingCorners.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            seamUsingCorners.SelectedItem = seamUsingCorners.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.Value == Utils.BaseSeamUsingCorners).SingleOrDefault();
            LocalValueChanged?.Invoke(seamUsingCorners.Tag, (seamUsingCorners.SelectedItem as PresetsComboBoxItem).PatternName);
            seamUsingCorners.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);

            seamCross.SelectedIndexChanged -= new EventHandler(seamCross_SelectedIndexChanged);
            seamCross.SelectedItem = seamCross.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.Value == Utils.BaseSeamCross).SingleOrDefault();
            LocalValueChanged?.Invoke(seamCross.Tag, (seamCross.SelectedItem as PresetsComboBoxItem).PatternName);
            seamCross.SelectedIndexChanged += new EventHandler(seamCross_SelectedIndexChanged);

            seamAlignment.ValueChanged -= new EventHandler(local_RSCValueChanged);
            seamAlignment.Value = (int)Utils.BaseSeamAngle; // градусы
            // The angle goes out as a float even though the switch holds an int, which is the type
            // LoadParams unboxes.
            LocalValueChanged?.Invoke(seamAlignment.Tag, (float)seamAlignment.Value);
            seamAlignment.ValueChanged += new EventHandler(local_RSCValueChanged);

            // shell:
            perimsCount.ValueChanged -= new EventHandler(perimsCount_ValueChanged);
            // Draft gets 3 walls and strength gets 6. With whole numbers, wall_line_count receives
            // the same number as a double and alternate_extra_perimeter receives false. A value
            // such as 3.5 would send 3 and true.
            float currentWallLinesCount = (isDraft ? 3f : 6f);
            perimsCount.Value = (decimal)(currentWallLinesCount); // кол-во с учётом .5
            LocalValueChanged?.Invoke(perimsCount.Tag, Math.Truncate(currentWallLinesCount)); // кол-во
            LocalValueChanged?.Invoke("alternate_extra_perimeter", currentWallLinesCount % 1f != 0f); // половина
            perimsCount.ValueChanged += new EventHandler(perimsCount_ValueChanged);

            wallPrintingOrder.SelectedIndexChanged -= new EventHandler(wallPrintingOrder_SelectedIndexChanged);
            // standart corresponds to optimize off with the outer wall first, the pair sent next.
            // This matches the mapping in wallPrintingOrder_SelectedIndexChanged and in
            // LoadParams.
            wallPrintingOrder.SelectedItem = wallPrintingOrder.Items
                .OfType<PresetsComboBoxItem>()
                .Where(x => x.PatternName == "standart").FirstOrDefault();
            LocalValueChanged?.Invoke("optimize_wall_printing_order",false);
            LocalValueChanged?.Invoke("outer_inset_first",true);
            wallPrintingOrder.SelectedIndexChanged += new EventHandler(wallPrintingOrder_SelectedIndexChanged);

            topLayersCount.ValueChanged -= new EventHandler(local_ValueChanged);
            // The top and bottom counts come from Utils constants and go out as floats, matching
            // the float unbox in LoadParams.
            topLayersCount.Value = (decimal)Utils.BaseTopLayersCount;
            LocalValueChanged?.Invoke(topLayersCount.Tag, (float)topLayersCount.Value); // слои
            topLayersCount.ValueChanged += new EventHandler(local_ValueChanged);

            bottomLayersCount.ValueChanged -= new EventHandler(local_ValueChanged);
            bottomLayersCount.Value = (decimal)Utils.BaseBottomLayersCount;
            LocalValueChanged?.Invoke(bottomLayersCount.Tag, (float)bottomLayersCount.Value); // слои
            bottomLayersCount.ValueChanged += new EventHandler(local_ValueChanged);

            topBottomPattern.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            topBottomPattern.SelectedItem = topBottomPattern.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.Value == Utils.BaseTopBottomPattern).SingleOrDefault();
            LocalValueChanged?.Invoke(topBottomPattern.Tag, (topBottomPattern.SelectedItem as PresetsComboBoxItem).PatternName);
            topBottomPattern.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);

            // Models are the children of the first tree node, and the base settings are that
            // node's Tag. nozzle is reused for every extruder lookup below.
            TreeListViewNode baseNode = tree.Nodes[0];
            Dictionary<string, PresetsValueItem> baseparams = baseNode.Tag as Dictionary<string, PresetsValueItem>;
            int nozzle = 0;

            // widths:
            infillWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            // All width, frequency, overlap and seam depth handlers stay detached for the loop,
            // because the controls act as scratch values. Each model writes them, copies them into
            // its base-values dictionary, and the next model overwrites them. What finally shows
            // is set from the base dictionary after the loop.
            topBottomWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            extPerimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            firstPerimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            perimWidth.ValueChanged -= new EventHandler(local_ValueChanged);
            seamHideValue.ValueChanged -= new EventHandler(seamHideValue_ValueChanged);
            infillLayersFreq.ValueChanged -= new EventHandler(infillLayersFreq_ValueChanged);
            perimOverlap.ValueChanged -= new EventHandler(perimOverlap_ValueChanged);

            foreach (TreeListViewNode node in baseNode.Nodes)
            {
                // Each child Tag must be an STL. Index 0 of its overrides and base values is the
                // group, and 1 to nShells are its shells. changedKeys is that entry's
                // ChangedBaseParamsKeys list.
                STL stl = node.Tag as STL; // stl1-5
                Dictionary<string, PresetsValueItem> override0 = stl.meshesVelraNixOverrides[0];
                Dictionary<string, PresetsValueItem> baseParamsValues0 = stl.meshesBaseParamsValues[0].BaseParams;
                List<string> changedKeys = stl.meshesBaseParamsValues[0].ChangedBaseParamsKeys;

                // ExtrusionWidthsGroup
                if (override0["infill_extruder_nr"].Value != null)
                {
                    // A set extruder makes every value follow that nozzle: width w0 or w1,
                    // thickness equal to the layer height times that nozzle's frequency, and
                    // overlap 0 when the thickness exceeds one layer, else the base overlap. With
                    // mm0 = 0.2 and frequency 2, the thickness is 0.4 > 0.2, so the overlap is 0.
                    nozzle = (int)override0["infill_extruder_nr"].Value;
                    override0["infill_line_width"].Value = (nozzle == 0 ? w0 : w1);
                    override0["infill_sparse_thickness"].Value = (nozzle == 0 ? mm0 * freq0 : mm0 * freq1);
                    override0["infill_overlap"].Value = ((float)override0["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);
                    // app:
                    if (changedKeys.Contains("infill_extruder_nr"))
                    {
                        // When the extruder key is listed as changed, the control, and through it
                        // the base-values copy, takes the other nozzle's width and frequency,
                        // while the override keeps the selected nozzle's. For nozzle 0 that puts
                        // w0 in the override and w1 in the base values.
                        infillWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                        infillLayersFreq.Value = (nozzle == 0 ? (decimal)freq1 : (decimal)freq0);
                    }
                    else
                    {
                        infillWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                        infillLayersFreq.Value = (nozzle == 0 ? (decimal)freq0 : (decimal)freq1);
                    }
                    perimOverlap.Value = (infillLayersFreq.Value > 1 ? 0 : (decimal)Utils.BasePerimOverlap);
                    // base:
                    baseParamsValues0["infill_line_width"].Value = (float)infillWidth.Value;
                    baseParamsValues0["infill_sparse_thickness"].Value = mm0 * (float)infillLayersFreq.Value;
                    baseParamsValues0["infill_overlap"].Value = ((float)baseParamsValues0["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);
                }
                else
                {
                    // With no common extruder, values are kept only where both nozzles agree.
                    // Equal frequencies store the shared thickness and equal widths store the
                    // shared width. Otherwise the override and base-value entries become null,
                    // which LoadParams shows as mixed mode.
                    if (freq0 == freq1)
                    {
                        override0["infill_sparse_thickness"].Value = mm0 * freq0;
                        override0["infill_overlap"].Value = ((float)override0["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);
                        // app:
                        infillLayersFreq.Value = (decimal)freq0;
                        perimOverlap.Value = (infillLayersFreq.Value > 1 ? 0 : (decimal)Utils.BasePerimOverlap);
                        // base:
                        baseParamsValues0["infill_sparse_thickness"].Value = mm0 * (float)infillLayersFreq.Value;
                        baseParamsValues0["infill_overlap"].Value = ((float)baseParamsValues0["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);
                    }
                    else
                    {
                        override0["infill_sparse_thickness"].Value = null;
                        override0["infill_overlap"].Value = null;
                        // base:
                        baseParamsValues0["infill_sparse_thickness"].Value = null;
                        baseParamsValues0["infill_overlap"].Value = null;
                    }

                    if (w0 == w1)
                    {
                        override0["infill_line_width"].Value = w0;
                        infillWidth.Value = (decimal)w0;
                        baseParamsValues0["infill_line_width"].Value = (float)infillWidth.Value;
                    }
                    else
                    {
                        override0["infill_line_width"].Value = null;
                        baseParamsValues0["infill_line_width"].Value = null;
                    }
                }

                if (override0["surface_extruder_nr"].Value != null)
                {
                    // Top and bottom width follows the same rules as infill width, with no
                    // frequency or overlap.
                    nozzle = (int)override0["surface_extruder_nr"].Value;
                    override0["surface_line_width"].Value = (nozzle == 0 ? w0 : w1);
                    if (changedKeys.Contains("surface_extruder_nr"))
                        topBottomWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                    else
                        topBottomWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                    baseParamsValues0["surface_line_width"].Value = (float)topBottomWidth.Value;
                }
                else
                {
                    if (w0 == w1)
                    {
                        override0["surface_line_width"].Value = w0;
                        topBottomWidth.Value = (decimal)w0;
                        baseParamsValues0["surface_line_width"].Value = (float)topBottomWidth.Value;
                    }
                    else
                    {
                        override0["surface_line_width"].Value = null;
                        baseParamsValues0["surface_line_width"].Value = null;
                    }
                }

                if (override0["wall_0_extruder_nr"].Value != null)
                {
                    nozzle = (int)override0["wall_0_extruder_nr"].Value;
                    // The outer wall width also sets both seam cross distances, in the override
                    // and, through the seam depth control, in the base values. When the outer wall
                    // extruder is null, only the width is updated and the seam distances are left
                    // as they were.
                    float wTemp = (nozzle == 0 ? w0 : w1);
                    override0["wall_line_width_0"].Value = wTemp;
                    override0["z_seam_cross_0_start_distance"].Value = wTemp;
                    override0["z_seam_cross_0_finish_distance"].Value = wTemp;
                    if (changedKeys.Contains("wall_0_extruder_nr"))
                        wTemp = (nozzle == 0 ? w1 : w0);
                    else
                        wTemp = (nozzle == 0 ? w0 : w1);
                    extPerimWidth.Value = (decimal)wTemp;
                    baseParamsValues0["wall_line_width_0"].Value = (float)extPerimWidth.Value;
                    seamHideValue.Value = (decimal)wTemp;
                    baseParamsValues0["z_seam_cross_0_start_distance"].Value = (float)seamHideValue.Value;
                    baseParamsValues0["z_seam_cross_0_finish_distance"].Value = (float)seamHideValue.Value;
                }
                else
                {
                    if (w0 == w1)
                    {
                        override0["wall_line_width_0"].Value = w0;
                        extPerimWidth.Value = (decimal)w0;
                        baseParamsValues0["wall_line_width_0"].Value = (float)extPerimWidth.Value;
                    }
                    else
                    {
                        override0["wall_line_width_0"].Value = null;
                        baseParamsValues0["wall_line_width_0"].Value = null;
                    }
                }

                if (override0["wall_1_extruder_nr"].Value != null)
                {
                    nozzle = (int)override0["wall_1_extruder_nr"].Value;
                    // The first wall and the other walls repeat the width rule with their own
                    // extruder keys.
                    override0["wall_line_width_1"].Value = (nozzle == 0 ? w0 : w1);
                    if (changedKeys.Contains("wall_1_extruder_nr"))
                        firstPerimWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                    else
                        firstPerimWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                    baseParamsValues0["wall_line_width_1"].Value = (float)firstPerimWidth.Value;
                }
                else
                {
                    if (w0 == w1)
                    {
                        override0["wall_line_width_1"].Value = w0;
                        firstPerimWidth.Value = (decimal)w0;
                        baseParamsValues0["wall_line_width_1"].Value = (float)firstPerimWidth.Value;
                    }
                    else
                    {
                        override0["wall_line_width_1"].Value = null;
                        baseParamsValues0["wall_line_width_1"].Value = null;
                    }
                }

                if (override0["wall_x_extruder_nr"].Value != null)
                {
                    nozzle = (int)override0["wall_x_extruder_nr"].Value;
                    override0["wall_line_width_x"].Value = (nozzle == 0 ? w0 : w1);
                    if (changedKeys.Contains("wall_x_extruder_nr"))
                        perimWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                    else
                        perimWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                    baseParamsValues0["wall_line_width_x"].Value = (float)perimWidth.Value;
                }
                else
                {
                    if (w0 == w1)
                    {
                        override0["wall_line_width_x"].Value = w0;
                        perimWidth.Value = (decimal)w0;
                        baseParamsValues0["wall_line_width_x"].Value = (float)perimWidth.Value;
                    }
                    else
                    {
                        override0["wall_line_width_x"].Value = null;
                        baseParamsValues0["wall_line_width_x"].Value = null;
                    }
                }

                // overrides:
                for (int i = 1; i <= stl.nShells; i++)
                {
                    // Shells are walked from 1 to nShells inclusive. Their extruder values are
                    // unboxed without a null check, so each shell override must hold a nozzle
                    // number for infill, surface and all three walls.
                    Dictionary<string, PresetsValueItem> overrideX = stl.meshesVelraNixOverrides[i];
                    Dictionary<string, PresetsValueItem> baseParamsValuesX = stl.meshesBaseParamsValues[i].BaseParams;
                    List<string> changedKeysX = stl.meshesBaseParamsValues[i].ChangedBaseParamsKeys;

                    nozzle = (int)overrideX["infill_extruder_nr"].Value;
                    overrideX["infill_line_width"].Value = (nozzle == 0 ? w0 : w1);
                    overrideX["infill_sparse_thickness"].Value = (nozzle == 0 ? mm0 * freq0 : mm0 * freq1);
                    overrideX["infill_overlap"].Value = ((float)overrideX["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);
                    if (changedKeysX.Contains("infill_extruder_nr"))
                    {
                        infillWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                        infillLayersFreq.Value = (nozzle == 0 ? (decimal)freq1 : (decimal)freq0);
                    }
                    else
                    {
                        infillWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                        infillLayersFreq.Value = (nozzle == 0 ? (decimal)freq0 : (decimal)freq1);
                    }
                    perimOverlap.Value = (infillLayersFreq.Value > 1 ? 0 : (decimal)Utils.BasePerimOverlap);
                    baseParamsValuesX["infill_line_width"].Value = (float)infillWidth.Value;
                    baseParamsValuesX["infill_sparse_thickness"].Value = mm0 * (float)infillLayersFreq.Value;
                    baseParamsValuesX["infill_overlap"].Value = ((float)baseParamsValuesX["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);

                    nozzle = (int)overrideX["surface_extruder_nr"].Value;
                    overrideX["surface_line_width"].Value = (nozzle == 0 ? w0 : w1);
                    if (changedKeysX.Contains("surface_extruder_nr"))
                        topBottomWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                    else
                        topBottomWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                    baseParamsValuesX["surface_line_width"].Value = (float)topBottomWidth.Value;

                    nozzle = (int)overrideX["wall_0_extruder_nr"].Value;
                    float wTemp = (nozzle == 0 ? w0 : w1);
                    overrideX["wall_line_width_0"].Value = wTemp;
                    overrideX["z_seam_cross_0_start_distance"].Value = wTemp;
                    overrideX["z_seam_cross_0_finish_distance"].Value = wTemp;
                    if (changedKeysX.Contains("wall_0_extruder_nr"))
                        wTemp = (nozzle == 0 ? w1 : w0);
                    else
                        wTemp = (nozzle == 0 ? w0 : w1);
                    extPerimWidth.Value = (decimal)wTemp;
                    baseParamsValuesX["wall_line_width_0"].Value = (float)extPerimWidth.Value;
                    seamHideValue.Value = (decimal)wTemp;
                    baseParamsValuesX["z_seam_cross_0_start_distance"].Value = (float)seamHideValue.Value;
                    baseParamsValuesX["z_seam_cross_0_finish_distance"].Value = (float)seamHideValue.Value;
                    
                    nozzle = (int)overrideX["wall_1_extruder_nr"].Value;
                    overrideX["wall_line_width_1"].Value = (nozzle == 0 ? w0 : w1);
                    if (changedKeysX.Contains("wall_1_extruder_nr"))
                        firstPerimWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                    else
                        firstPerimWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                    baseParamsValuesX["wall_line_width_1"].Value = (float)firstPerimWidth.Value;

                    nozzle = (int)overrideX["wall_x_extruder_nr"].Value;
                    overrideX["wall_line_width_x"].Value = (nozzle == 0 ? w0 : w1);
                    if (changedKeysX.Contains("wall_x_extruder_nr"))
                        perimWidth.Value = (nozzle == 0 ? (decimal)w1 : (decimal)w0);
                    else
                        perimWidth.Value = (nozzle == 0 ? (decimal)w0 : (decimal)w1);
                    baseParamsValuesX["wall_line_width_x"].Value = (float)perimWidth.Value;
                }
            }

            // base:
            if (baseparams["infill_extruder_nr"].Value != null)
            {
                // The base dictionary gets the same extruder-based values as the models, without
                // the changed-key swap. With no common extruder it keeps only the values both
                // nozzles agree on. Unlike the group entries, its seam distances are also set or
                // nulled when the outer wall extruder is null.
                nozzle = (int)baseparams["infill_extruder_nr"].Value;
                baseparams["infill_line_width"].Value = (nozzle == 0 ? w0 : w1);
                baseparams["infill_sparse_thickness"].Value = (nozzle == 0 ? mm0 * freq0 : mm0 * freq1);
                baseparams["infill_overlap"].Value = ((float)baseparams["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);
            }
            else
            {
                if (freq0 == freq1)
                {
                    baseparams["infill_sparse_thickness"].Value = mm0 * freq0;
                    baseparams["infill_overlap"].Value = ((float)baseparams["infill_sparse_thickness"].Value > mm0 ? 0f : Utils.BasePerimOverlap);
                }
                else
                {
                    baseparams["infill_sparse_thickness"].Value = null;
                    baseparams["infill_overlap"].Value = null;
                }

                if (w0 == w1)
                    baseparams["infill_line_width"].Value = w0;
                else
                    baseparams["infill_line_width"].Value = null;
            }
            if (baseparams["surface_extruder_nr"].Value != null)
            {
                nozzle = (int)baseparams["surface_extruder_nr"].Value;
                baseparams["surface_line_width"].Value = (nozzle == 0 ? w0 : w1);
            }
            else
            {
                if (w0 == w1)
                    baseparams["surface_line_width"].Value = w0;
                else
                    baseparams["surface_line_width"].Value = null;
            }
            if (baseparams["wall_0_extruder_nr"].Value != null)
            {
                nozzle = (int)baseparams["wall_0_extruder_nr"].Value;
                float wTemp = (nozzle == 0 ? w0 : w1);
                baseparams["wall_line_width_0"].Value = wTemp;
                baseparams["z_seam_cross_0_start_distance"].Value = wTemp;
                baseparams["z_seam_cross_0_finish_distance"].Value = wTemp;
            }
            else
            {
                if (w0 == w1)
                {
                    baseparams["wall_line_width_0"].Value = w0;
                    baseparams["z_seam_cross_0_start_distance"].Value = w0;
                    baseparams["z_seam_cross_0_finish_distance"].Value = w0;
                }
                else
                {
                    baseparams["wall_line_width_0"].Value = null;
                    baseparams["z_seam_cross_0_start_distance"].Value = null;
                    baseparams["z_seam_cross_0_finish_distance"].Value = null;
                }
            }
            if (baseparams["wall_1_extruder_nr"].Value != null)
            {
                nozzle = (int)baseparams["wall_1_extruder_nr"].Value;
                baseparams["wall_line_width_1"].Value = (nozzle == 0 ? w0 : w1);
            }
            else
            {
                if (w0 == w1)
                    baseparams["wall_line_width_1"].Value = w0;
                else
                    baseparams["wall_line_width_1"].Value = null;
            }
            if (baseparams["wall_x_extruder_nr"].Value != null)
            {
                nozzle = (int)baseparams["wall_x_extruder_nr"].Value;
                baseparams["wall_line_width_x"].Value = (nozzle == 0 ? w0 : w1);
            }
            else
            {
                if (w0 == w1)
                    baseparams["wall_line_width_x"].Value = w0;
                else
                    baseparams["wall_line_width_x"].Value = null;
            }

            // The controls are now set from the base dictionary. A null entry turns on mixed mode
            // and leaves the control at its last loop value. Otherwise the value is shown and
            // reported through LocalValueChanged.
            if (baseparams["infill_overlap"].Value == null)
            {
                perimOverlap.IsMixedMode = true;
            }
            else
            {
                perimOverlap.Value = (decimal)(float)baseparams["infill_overlap"].Value; // %
                perimOverlap.IsMixedMode = false;
                LocalValueChanged?.Invoke("infill_overlap", (float)perimOverlap.Value);
            }

            if (baseparams["infill_sparse_thickness"].Value == null)
            {
                infillLayersFreq.IsMixedMode = true;
            }
            else
            {
                // Frequency is recovered as thickness over layer height, for example 0.4 / 0.2 =
                // 2. Unlike LoadParams, the result is not truncated to int before assignment.
                infillLayersFreq.Value = (decimal)((float)baseparams["infill_sparse_thickness"].Value / mm0); // кратность
                infillLayersFreq.IsMixedMode = false;
                LocalValueChanged?.Invoke("infill_sparse_thickness", mm0 * (float)infillLayersFreq.Value);
            }

            if (baseparams["infill_line_width"].Value == null)
            {
                infillWidth.IsMixedMode = true;
            }
            else
            {
                infillWidth.Value = (decimal)(float)baseparams["infill_line_width"].Value; // мм
                infillWidth.IsMixedMode = false;
                LocalValueChanged?.Invoke("infill_line_width", (float)infillWidth.Value);
            }
            if (baseparams["surface_line_width"].Value == null)
            {
                topBottomWidth.IsMixedMode = true;
            }
            else
            {
                topBottomWidth.Value = (decimal)(float)baseparams["surface_line_width"].Value; // мм
                topBottomWidth.IsMixedMode = false;
                LocalValueChanged?.Invoke("surface_line_width", (float)topBottomWidth.Value);
            }

            if (baseparams["wall_line_width_0"].Value == null)
            {
                extPerimWidth.IsMixedMode = true;
            }
            else
            {
                extPerimWidth.Value = (decimal)(float)baseparams["wall_line_width_0"].Value; // мм
                extPerimWidth.IsMixedMode = false;
                LocalValueChanged?.Invoke("wall_line_width_0", (float)extPerimWidth.Value);
            }
            if (baseparams["wall_line_width_1"].Value == null)
            {
                firstPerimWidth.IsMixedMode = true;
            }
            else
            {
                firstPerimWidth.Value = (decimal)(float)baseparams["wall_line_width_1"].Value; // мм
                firstPerimWidth.IsMixedMode = false;
                LocalValueChanged?.Invoke("wall_line_width_1", (float)firstPerimWidth.Value);
            }
            if (baseparams["wall_line_width_x"].Value == null)
            {
                perimWidth.IsMixedMode = true;
            }
            else
            {
                perimWidth.Value = (decimal)(float)baseparams["wall_line_width_x"].Value; // мм
                perimWidth.IsMixedMode = false;
                LocalValueChanged?.Invoke("wall_line_width_x", (float)perimWidth.Value);
            }
            // The handlers go back only after every write, so none of the loop or base updates
            // above ran the controls' handlers.
            infillWidth.ValueChanged += new EventHandler(local_ValueChanged);
            topBottomWidth.ValueChanged += new EventHandler(local_ValueChanged);
            extPerimWidth.ValueChanged += new EventHandler(local_ValueChanged);
            firstPerimWidth.ValueChanged += new EventHandler(local_ValueChanged);
            perimWidth.ValueChanged += new EventHandler(local_ValueChanged);
            seamHideValue.ValueChanged += new EventHandler(seamHideValue_ValueChanged);
            infillLayersFreq.ValueChanged += new EventHandler(infillLayersFreq_ValueChanged);
            perimOverlap.ValueChanged += new EventHandler(perimOverlap_ValueChanged);

            // As in LoadParams, enable states are recomputed last. This relies on local having
            // been set by an earlier LoadParams call.
            SetSecondWallsState();

            CheckInfillDensityState();
            CheckInfillConnectState();
            CheckSeamHideValueState();
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see> 
        /// </summary>
        /// <param name="hideEvents"></param>
        private void ChangeSeamType(bool hideEvents)
        {
            // With hideEvents true, the corners combo handler is detached while the states change,
            // so a forced corner change is not reported through it. The random case reports
            // z_seam_corner_none itself either way.
            if (hideEvents)
                seamUsingCorners.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            // With no seam type selected, every seam control stays usable, as with back.
            if (seamType.SelectedItem == null)
            {
                seamAlignment.Enabled = true;
                seamAlignmentLabel.Enabled = true;
                seamUsingCorners.Enabled = true;
                seamUsingCornersLabel.Enabled = true;
            }
            else
                switch ((seamType.SelectedItem as PresetsComboBoxItem).PatternName)
                {
                    // back is the only type that enables the position switch. shortest and
                    // sharpest_corner enable just the corner choice, random disables both, and an
                    // unknown name leaves the states as they were.
                    case "back":
                        seamAlignment.Enabled = true;
                        seamAlignmentLabel.Enabled = true;
                        seamUsingCorners.Enabled = true;
                        seamUsingCornersLabel.Enabled = true;
                        break;
                    case "shortest":
                        seamAlignment.Enabled = false;
                        seamAlignmentLabel.Enabled = false;
                        seamUsingCorners.Enabled = true;
                        seamUsingCornersLabel.Enabled = true;
                        break;
                    case "random":
                        seamAlignment.Enabled = false;
                        seamAlignmentLabel.Enabled = false;
                        seamUsingCorners.Enabled = false;
                        seamUsingCornersLabel.Enabled = false;
                        // random selects the corner list entry at key 0 and reports
                        // z_seam_corner_none directly.
                        seamUsingCorners.SelectedItem = SlicingUtils.SeamCornersTypesList[0];
                        LocalValueChanged?.Invoke("z_seam_corner", "z_seam_corner_none");
                        break;
                    case "sharpest_corner":
                        seamAlignment.Enabled = false;
                        seamAlignmentLabel.Enabled = false;
                        seamUsingCorners.Enabled = true;
                        seamUsingCornersLabel.Enabled = true;
                        break;
                }
            if (hideEvents)
                seamUsingCorners.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);
            // The smooth corner entry is added or removed after the enable states, with the same
            // event hiding choice.
            PrepareSeamCrossList(hideEvents);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        private void OnGlobalValueChanged(object sender)
        {
            // Only the two layer height boxes use this. The sender is expected to be a MyTextBox,
            // and its Tag is the global key.
            MyTextBox txt = (sender as MyTextBox);
            GlobalValueChanged?.Invoke(txt.Tag, (float)txt.Value); // мм
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        private void OnLocalValueChanged(object sender)
        {
            // Text boxes and up-downs both report their decimal value as a float, and any other
            // sender sends 0. The key is the sender's Tag, read through a UserControl cast.
            float value = 0;
            if (sender is MyTextBox)
            {
                MyTextBox txt = (sender as MyTextBox);
                value = (float)txt.Value;
            }
            else if (sender is MyNumericUpDown)
            {
                MyNumericUpDown num = (sender as MyNumericUpDown);
                value = (float)num.Value;
            }
            LocalValueChanged?.Invoke((sender as UserControl).Tag, value); // мм
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void global_ValueChanged(object sender, EventArgs e)
        {
            // The value event comes first and StandardPresetChanged second, as in the other user
            // edit handlers.
            OnGlobalValueChanged(sender);
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void infillLayersFreq_ValueChanged(object sender, System.EventArgs e)
        {
            MyNumericUpDown num = (sender as MyNumericUpDown);
            // Thickness is the current layer height times the frequency, so 0.2 mm and 3 give 0.6
            // mm.
            float value = (float)(layerHeight.Value * num.Value);
            LocalValueChanged?.Invoke("infill_sparse_thickness", value); // мм
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
            // perimOverlap_ValueChanged is still attached, so it sees 0, passes its check and
            // reports infill_overlap 0 followed by another StandardPresetChanged.
            if (num.Value > 1)
                perimOverlap.Value = 0;
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void perimsCount_ValueChanged(object sender, System.EventArgs e)
        {
            MyNumericUpDown num = (sender as MyNumericUpDown);
            float value = (float)num.Value;
            // The shown count is split: 4.5 sends wall_line_count 4 (as a double) and
            // alternate_extra_perimeter true, while 4 sends 4 and false.
            LocalValueChanged?.Invoke(num.Tag, Math.Truncate(value)); // кол-во
            LocalValueChanged?.Invoke("alternate_extra_perimeter", value % 1f != 0f); // половина
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Same</see> 
        /// </summary>
        private void local_ValueChanged(object sender, EventArgs e)
        {
            OnLocalValueChanged(sender);
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Same</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void local_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CustomComboBoxBN cmb = (CustomComboBoxBN)sender;
            // The top and bottom pattern combo and the corners combo share this handler. It
            // reports the selected item's PatternName under the combo's Tag.
            LocalValueChanged?.Invoke(cmb.Tag, (cmb.SelectedItem as PresetsComboBoxItem).PatternName); // значение
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Same</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void local_CheckedChanged(object sender, EventArgs e)
        {
            CustomCheckBox chk = (CustomCheckBox)sender;
            LocalValueChanged?.Invoke(chk.Tag, chk.Checked); // значение
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Same</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void local_LCSValueChanged(object sender, System.EventArgs e)
        {
            LargeCustomSwitch swt = (LargeCustomSwitch)sender;
            // The position is sent twice: first as the setting value, then through
            // NozzleSwitchValueChanged with the Tag as the sender argument. StandardPresetChanged
            // is not raised here.
            LocalValueChanged?.Invoke(swt.Tag, (int)swt.SwitchPosition); // 0,1
            NozzleSwitchValueChanged?.Invoke(swt.Tag, (int)swt.SwitchPosition);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:Same</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void local_RSCValueChanged(object sender, EventArgs e)
        {
            // This reads seamAlignment directly rather than the sender, since seamAlignment is the
            // only round switch wired to this handler.
            LocalValueChanged?.Invoke(seamAlignment.Tag, (float)seamAlignment.Value);
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        private void seamType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Drawing is suspended while several enable states and possibly the corner list change
            // at once. ChangeSeamType(false) leaves the corners handler attached while it updates
            // the list and selection.
            ControlHelper.SuspendDrawing(this);
            ChangeSeamType(false);
            ControlHelper.ResumeDrawing(this);
            CustomComboBoxBN cmb = (CustomComboBoxBN)sender;
            LocalValueChanged?.Invoke(cmb.Tag, (cmb.SelectedItem as PresetsComboBoxItem).PatternName); // значение
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wallPrintingOrder_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Maps the chosen item back to the two flags LoadParams reads, so this mapping must
            // stay the inverse of the one there. An unknown name sends no flags but still raises
            // StandardPresetChanged.
            switch (((PresetsComboBoxItem)wallPrintingOrder.SelectedItem).PatternName)
            {
                case "standart":
                    LocalValueChanged?.Invoke("optimize_wall_printing_order", false);
                    LocalValueChanged?.Invoke("outer_inset_first", true);
                    break;
                case "outer_inner":
                    LocalValueChanged?.Invoke("optimize_wall_printing_order", true);
                    LocalValueChanged?.Invoke("outer_inset_first", true);
                    break;
                case "inner_outer":
                    LocalValueChanged?.Invoke("optimize_wall_printing_order", true);
                    LocalValueChanged?.Invoke("outer_inset_first", false);
                    break;
            }
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
            // The first wall controls and the seam cross choice depend on the order, so their
            // states are updated after each change.
            SetSecondWallsState();
        }

        private void SetSecondWallsState()
        {
            // With no selected item the first-wall controls stay disabled.
            bool allowWalls = (!wallPrintingOrder.IsMixedMode)
                && ((wallPrintingOrder.SelectedItem as PresetsComboBoxItem)?.PatternName == "standart");
            // Seam cross is allowed only with standart order and with
            // travel_compensate_overlapping_walls_enabled stored as false. A null flag also
            // disallows it.
            bool allowSeamHide = (allowWalls)
                && (local["travel_compensate_overlapping_walls_enabled"].Value != null) && ((bool)local["travel_compensate_overlapping_walls_enabled"].Value == false);

            // When the order is definite and the flag is known but seam cross is not allowed, the
            // seam cross is forced back to the entry at key 0 and z_seam_cross_none is reported. A
            // mixed order or a null flag leaves the selection alone but still disables the combo.
            if (!wallPrintingOrder.IsMixedMode
                && local["travel_compensate_overlapping_walls_enabled"].Value != null
                && !allowSeamHide)
            {
                seamCross.SelectedItem = SlicingUtils.SeamCrossTypesList[0];
                LocalValueChanged?.Invoke("z_seam_cross", "z_seam_cross_none");
            }

            firstPerimNozzleLabel.Enabled = allowWalls;
            firstPerimNozzle.Enabled = allowWalls;
            firstPerimWidthLabel.Enabled = allowWalls;
            firstPerimWidth.Enabled = allowWalls;
            seamCrossLabel.Enabled = allowSeamHide;
            seamCross.Enabled = allowSeamHide;
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void infillDensity_ValueChanged(object sender, System.EventArgs e)
        {
            LocalValueChanged?.Invoke(infillDensity.Tag, (float)infillDensity.Value); // %
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
            // At exactly 100 % the pattern switches to lines and the solid angle set is sent. Any
            // other density sends the normal set, so the angles go out again on every density
            // change. The pattern combo's handler is still attached during the switch to lines.
            if (infillDensity.Value == 100)
            {
                infillPattern.SelectedItem = infillPattern.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.PatternName == "lines").FirstOrDefault();
                LocalValueChanged?.Invoke("infill_angles",Utils.BaseSolidInfillAngles);
            }
            else
            {
                LocalValueChanged?.Invoke("infill_angles", Utils.BaseInfillAngles);
            }
        }

        /// <summary> 
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see> 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void infillPattern_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The enable states are computed from the newly chosen pattern, before the 100 % rule
            // below may replace it.
            CheckInfillDensityState();
            CheckInfillConnectState();
            // At 100 % only lines, concentric, zigzag and lightning are accepted. Any other choice
            // reverts to lines with the handler detached, sends lines and shows a warning.
            if (infillDensity.Value == 100
                && ((infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "lines")
                && ((infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "concentric")
                && ((infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "zigzag")
                && ((infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "lightning"))
            {
                infillPattern.SelectedIndexChanged -= new EventHandler(infillPattern_SelectedIndexChanged);
                infillPattern.SelectedItem = infillPattern.Items
                .OfType<PresetsComboBoxItem>().
                Where(x => x.PatternName == "lines").FirstOrDefault();
                infillPattern.SelectedIndexChanged += new EventHandler(infillPattern_SelectedIndexChanged);
                LocalValueChanged?.Invoke(infillPattern.Tag, (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName);
                StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
                MessageBox.Show(Trans.T("MB_ONLY_LINES_INFILL"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                LocalValueChanged?.Invoke(infillPattern.Tag, (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName); // значение
            }
            // Reached only on the accepted path. The revert path has already raised
            // StandardPresetChanged once before returning.
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seamHideValue_ValueChanged(object sender, System.EventArgs e)
        {
            // One depth is written to both the start and the finish distance.
            LocalValueChanged?.Invoke("z_seam_cross_0_start_distance", (float)seamHideValue.Value); // мм
            LocalValueChanged?.Invoke("z_seam_cross_0_finish_distance", (float)seamHideValue.Value); // мм
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        private void seamCross_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The hide depth is enabled or disabled from the new choice before that choice is
            // reported.
            CheckSeamHideValueState();
            LocalValueChanged?.Invoke(seamCross.Tag, (seamCross.SelectedItem as PresetsComboBoxItem).PatternName); // значение
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }

        private void CheckInfillDensityState()
        {
            // Density is editable for every pattern except lightning. With no selection it is
            // disabled too.
            if (infillPattern.SelectedItem != null && (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "lightning")
            {
                infillDensity.Enabled = true;
            }
            else
            {
                infillDensity.Enabled = false;
            }
        }

        private void CheckInfillConnectState()
        {
            // Connecting lines is offered unless nothing is selected or the pattern is
            // cubicsubdiv, concentric, zigzag, honeycomb_simple, honeycomb_full or lightning.
            if (infillPattern.SelectedItem != null
                && (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "cubicsubdiv"
                && (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "concentric"
                && (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "zigzag"
                && (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "honeycomb_simple"
                && (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "honeycomb_full"
                && (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "lightning")
            {
                zigzagInfillConnect.Enabled = true;
            }
            else
            {
                zigzagInfillConnect.Enabled = false;
            }
        }

        private void CheckSeamHideValueState()
        {
            // The depth is editable only when the seam cross is definite, is not
            // z_seam_cross_none, and the overlapping-walls flag in local is stored as false.
            if (!seamCross.IsMixedMode && ((seamCross.SelectedItem as PresetsComboBoxItem).PatternName != "z_seam_cross_none" 
                && local["travel_compensate_overlapping_walls_enabled"].Value != null 
                && (bool)local["travel_compensate_overlapping_walls_enabled"].Value == false))
            {
                seamHideValue.Enabled = true;
                seamHideValueLabel.Enabled = true;
            }
            else
            {
                seamHideValue.Enabled = false;
                seamHideValueLabel.Enabled = false;
            }
        }

        private void PrepareSeamCrossList(bool hideEvents)
        {
            if (hideEvents)
                seamUsingCorners.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            
            // Finds the smooth corner entry in the full SlicingUtils list. A result equal to the
            // default pair means the entry is absent, and the method then returns without touching
            // the items.
            KeyValuePair<int, PresetsComboBoxItem> sharpestkvp = SlicingUtils.SeamCornersTypesList.Where(x => x.Value.PatternName == "z_seam_corner_smooth").SingleOrDefault();
            if (sharpestkvp.Equals(default(KeyValuePair<int, PresetsComboBoxItem>)))
                return;
            // With no seam type selected, the smooth entry is offered as for "back".
            if (seamType.SelectedItem == null || (seamType.SelectedItem as PresetsComboBoxItem).PatternName == "back")
            {
                // Contains keeps the entry from being added twice across repeated seam type
                // changes.
                if (!seamUsingCorners.Items.Contains(sharpestkvp.Value))
                    seamUsingCorners.Items.Add(sharpestkvp.Value);

            }
            else
            {
                if (seamUsingCorners.Items.Contains(sharpestkvp.Value))
                {
                    // After removal the selection is set to the base corner type, so the combo
                    // does not keep showing the removed entry.
                    seamUsingCorners.Items.Remove(sharpestkvp.Value);
                    seamUsingCorners.SelectedItem = seamUsingCorners.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == Utils.BaseSeamUsingCorners).SingleOrDefault();
                }
            }
            if (hideEvents)
                seamUsingCorners.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);
        }

        /// <summary>
        /// <see href="XREF:VelraNix PRO_RESOLUTION">строка 4.2.1,4.2.3абд, tree:node:base:Separate</see>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void perimOverlap_ValueChanged(object sender, System.EventArgs e)
        {
            // An overlap above 0 is refused while the layer frequency is above 1. The box goes
            // back to 0 with its handler detached, a warning is shown, and nothing is reported.
            // With frequency 2 and an entry of 10 %, no value leaves the control.
            if (perimOverlap.Value > 0 && infillLayersFreq.Value > 1)
            {
                perimOverlap.ValueChanged -= new EventHandler(perimOverlap_ValueChanged);
                perimOverlap.Value = 0;
                perimOverlap.ValueChanged += new EventHandler(perimOverlap_ValueChanged);
                MessageBox.Show(Trans.T("MB_INFILL_LAYERS_FREQ_ERROR"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            LocalValueChanged?.Invoke(perimOverlap.Tag, (float)perimOverlap.Value); // %
            StandardPresetChanged?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
