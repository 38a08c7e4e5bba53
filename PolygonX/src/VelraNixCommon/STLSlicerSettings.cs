/*
 * Prepares a slicing task through a user control holding a preset box, nozzle combos, a quality
 * bar, a draft/strength selector, settings tab buttons and an STL tree, and it declares
 * ControlClosing and SliceStarting for its owner to handle. PresetsEditingState switches the
 * preset box between picking from the list and typing a name. StandardPresetsActivated turns the
 * quality bar and draft selector on or off, detaching their handlers while it resets them so those
 * resets do not run the user-change handlers. translate fills dialogs, labels, buttons, menu items
 * and tooltips with localized text from Trans.T.
 */
using LidorSystems.IntegralUI.Lists;
using NLog;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixBasic;
using PolygonX.view.VelraNixPro;
using PolygonX.view.VelraNixSemiPro;
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;



namespace PolygonX.view.VelraNixCommon {
  public partial class STLSlicerSettings: UserControl {
    /// <summary>
    /// Preset whose name the Creating state offers as the starting text for a new preset name; when
    /// null, the text already in the box is kept.
    /// </summary>
    private PolygonX.view.Presets.DataContracts.Preset lastSelectedPreset;
    private PolygonX.model.STLInfo stlInfo;
    private PolygonX.view.Presets.PresetsStorage presetsStorage;
    private LidorSystems.IntegralUI.Lists.TreeListViewNode selectedItem;
    private bool scrollBarVisible;
    private PolygonX.view.utils.PrinterType printerType;
    private PolygonX.view.VelraNixBasic.VelraNixBasicTab basicTab;
    private PolygonX.view.VelraNixSemiPro.VelraNixSemiProTab semiProTab;
    private PolygonX.view.VelraNixPro.VelraNixPrintResolutionTab printResolutionTab;
    private PolygonX.view.VelraNixPro.VelraNixSupportTab supportTab;
    private PolygonX.view.VelraNixPro.VelraNixInterfaceSupportTab iSupportTab;
    private PolygonX.view.VelraNixPro.VelraNixOtherTab otherTab;
    private bool isMultiNozzleType;
    private List<PolygonX.model.STL> stlList;
    private Dictionary<string, PresetsValueItem> rootOverrideParams;
    private PolygonX.view.Presets.DataContracts.NozzleType[] GlobalNozzleSizes;
    private LidorSystems.IntegralUI.Lists.TreeListViewNode rootNode;
    private PolygonX.view.utils.EditingState presetsEditingState;
    private bool standardPresetsActivated;
    private IContainer components;
    private PolygonX.view.utils.ButtonWithCustomAlignmentClass startSliceBtn;
    private Label presetLabel;
    private PolygonX.view.utils.CustomComboBoxBN presetBox;
    private PolygonX.view.utils.CustomComboBoxBN settingsType;
    private Label settingsTypeLabel;
    private PolygonX.view.utils.Background primarySettingsBackground;
    private ToolTip parentToolTip;
    private PolygonX.view.utils.ButtonWithCustomAlignmentClass closeBtn;
    private Label formCaptionLabel;
    private PolygonX.view.utils.ButtonWithCustomAlignmentClass printResolutionTabButton;
    private PolygonX.view.utils.ButtonWithCustomAlignmentClass supportTabButton;
    private PolygonX.view.utils.ButtonWithCustomAlignmentClass iSupportTabButton;
    private PolygonX.view.utils.ButtonWithCustomAlignmentClass otherTabButton;
    private PolygonX.view.utils.Background treeSTLBackground;
    private PolygonX.view.utils.PanelWithDoubleBuffer quickInfoPanel;
    private PolygonX.view.utils.PanelWithDoubleBuffer tabContainer;
    private TableLayoutPanel shortListParams;
    private Label simpleInfoNozzle2;
    private Label simpleInfoInfill;
    private Label simpleInfoLineWidth;
    private Label simpleInfoSupport;
    private Label simpleInfoLayerHeight;
    private Label simpleInfoNozzle1;
    private ImageList iconesList;
    private Label nozzle2Label;
    private PolygonX.view.utils.CustomComboBoxBN nozzle2Combo;
    private Label nozzle1Label;
    private PolygonX.view.utils.CustomComboBoxBN nozzle1Combo;
    private LidorSystems.IntegralUI.Lists.TreeListView treeSTLObjects;
    private PolygonX.view.utils.ButtonWithCustomAlignmentClass presetButton;
    private ContextMenuStrip cmsPresetManageButton;
    private ToolStripMenuItem uploadPresetMenuItem;
    private ToolStripMenuItem renamePresetMenuItem;
    private ToolStripMenuItem deletePresetMenuItem;
    private ToolStripMenuItem savePresetMenuItem;
    private SaveFileDialog saveDialog;
    private OpenFileDialog openDialog;
    private ToolStripMenuItem downloadPresetMenuItem;
    private ToolStripSeparator toolStripMenuItem1;
    private PictureBox pictureBox2;
    private DraftStrengthSelector draftStrengthSelector;
    private HorizontalSlider qualityBar;
    private Label qualityLabel;
    private Label currentQualityLabel;
    public event EventHandler ControlClosing;
    public event EventHandler<SliceEventArgs> SliceStarting;
    /// <summary>
    /// Editing mode of the preset box; the setter acts only when the value changes, so assigning
    /// the current mode again leaves the box text and its selection untouched.
    /// </summary>
    private PolygonX.view.utils.EditingState PresetsEditingState {
      get {
        return presetsEditingState;
      }
      set {
        if (presetsEditingState != value) {
          presetsEditingState = value;
          switch (presetsEditingState) {
          case PolygonX.view.utils.EditingState.ReadOnly:
            // DropDownList limits the box to existing presets, so free typing ends when leaving
            // Creating or Renaming.
            presetBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Restores the shown text from the selected item, read as a Preset, or shows the
            // localized new-preset caption when nothing is selected, which discards a name that
            // was typed but not saved.
            presetBox.Text = presetBox.SelectedItem == null ? Trans.T("CMBX_NEW_PRESET") : (presetBox.SelectedItem as PolygonX.view.Presets.DataContracts.Preset).Name;
            break;
          case PolygonX.view.utils.EditingState.Creating:
            presetBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // When creating, the last selected preset's name is offered as the starting name and
            // selected whole, so typing replaces it; without one, the text already typed is kept.
            // The name selects that preset's item, which must not apply it over the edited values.
            presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
            presetBox.Text = lastSelectedPreset != null ? lastSelectedPreset.Name : presetBox.Text;
            presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
            presetBox.SelectAll();
            break;
          case PolygonX.view.utils.EditingState.Renaming:
            // Renaming keeps the current name as the text and only selects it all, so the first
            // keystroke replaces the whole name.
            presetBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            presetBox.SelectAll();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Whether the standard presets mode is on; like PresetsEditingState, the setter does nothing
    /// unless the value actually changes.
    /// </summary>
    private bool StandardPresetsActivated {
      get {
        return standardPresetsActivated;
      }
      set {
        if (standardPresetsActivated != value) {
          standardPresetsActivated = value;
          if (standardPresetsActivated) {
            // Turning on enables the quality bar and puts the draft/strength selector on its left
            // choice as a default.
            qualityBar.Activated = true;
            // The handler is detached only around the programmatic reset, so
            // draftStrengthSelector_SelectorChanged does not treat it as a user choice; removing a
            // newly built EventHandler works because delegates compare equal when they share
            // target and method.
            draftStrengthSelector.SelectorChanged -= new System.EventHandler(draftStrengthSelector_SelectorChanged);
            draftStrengthSelector.Selected = PolygonX.view.utils.DraftStrengthSelectorState.LeftSelected;
            draftStrengthSelector.SelectorChanged += new System.EventHandler(draftStrengthSelector_SelectorChanged);
          } else {
            // Turning off disables the bar and returns every linked control to a neutral state.
            qualityBar.Activated = false;
            // Both bar handlers are removed before the value is forced and added back afterwards,
            // so neither BeforeValueChanged nor ValueChanged runs for this reset.
            qualityBar.ValueChanged -= new System.EventHandler(qualityBar_ValueChanged);
            qualityBar.BeforeValueChanged -= new System.EventHandler(qualityBar_BeforeValueChanged);
            // The bar's Value is a decimal, hence the M suffix; 4 is the position it is parked at
            // while inactive.
            qualityBar.Value = 4M;
            qualityBar.BeforeValueChanged += new System.EventHandler(qualityBar_BeforeValueChanged);
            qualityBar.ValueChanged += new System.EventHandler(qualityBar_ValueChanged);
            draftStrengthSelector.SelectorChanged -= new System.EventHandler(draftStrengthSelector_SelectorChanged);
            // NonSelected leaves neither choice highlighted while standard presets are off, again
            // with the change handler detached.
            draftStrengthSelector.Selected = PolygonX.view.utils.DraftStrengthSelectorState.NonSelected;
            draftStrengthSelector.SelectorChanged += new System.EventHandler(draftStrengthSelector_SelectorChanged);
            // The quality caption is cleared and the stored previous bar value is reset to -1
            // alongside it.
            currentQualityLabel.Text = string.Empty;
            prevQualityBarValue = -1;
          }
        }
      }
    }

    /// <summary>
    /// Sets every user-visible text in the control from Trans.T keys; calling it again re-applies
    /// the strings, for example after the language changes.
    /// </summary>
    private void translate() {
      saveDialog.Title = Trans.T("SD_SAVE_AS_PLGS");
      // A WinForms filter is pairs of description and pattern joined by bars, so this gives two
      // choices: preset files matching *.plgs first, then all files.
      saveDialog.Filter = string.Format("{0}|*.plgs|{1}|*.*", Trans.T("PLGS_FILTER"), Trans.T("ALL_FILES_FILTER"));
      openDialog.Title = Trans.T("SD_OPEN_PLGS");
      // The open dialog uses the same two filter pairs as the save dialog, so files saved by one
      // are listed by the other.
      openDialog.Filter = string.Format("{0}|*.plgs|{1}|*.*", Trans.T("PLGS_FILTER"), Trans.T("ALL_FILES_FILTER"));
      formCaptionLabel.Text = Trans.T("L_VELRANIX_TASK_PREPARE_CAPTION");
      settingsTypeLabel.Text = Trans.T("L_VELRANIX_TASK_SETTINGS");
      presetLabel.Text = Trans.T("L_VELRANIX_TASK_PRESET");
      nozzle1Label.Text = Trans.T("L_VELRANIX_TASK_SELECT_NOZZLE1");
      nozzle2Label.Text = Trans.T("L_VELRANIX_TASK_SELECT_NOZZLE2");
      // The start button text and its tooltip come from separate keys, so the caption can stay
      // short while the tooltip explains the action.
      startSliceBtn.Text = Trans.T("B_VELRANIX_TASK_PREPARE");
      printResolutionTabButton.Text = Trans.T("TAB_VELRANIX_PRINT_RESOLUTION");
      supportTabButton.Text = Trans.T("TAB_VELRANIX_SUPPORT");
      iSupportTabButton.Text = Trans.T("TAB_VELRANIX_I_SUPPORT");
      otherTabButton.Text = Trans.T("TAB_VELRANIX_OTHER");
      savePresetMenuItem.Text = Trans.T("CMS_SAVE_PRESET");
      uploadPresetMenuItem.Text = Trans.T("CMS_UPLOAD_PRESET");
      downloadPresetMenuItem.Text = Trans.T("CMS_DOWNLOAD_PRESET");
      renamePresetMenuItem.Text = Trans.T("CMS_RENAME_PRESET");
      deletePresetMenuItem.Text = Trans.T("CMS_DELETE_PRESET");
      qualityLabel.Text = Trans.T("L_VELRANIX_TASK_QUALITY");
      // Each input control and the label beside it get the same tooltip key, so hovering either
      // one shows the same help text.
      parentToolTip.SetToolTip(startSliceBtn, Trans.T("TT_VELRANIX_TASK_PREPARE"));
      parentToolTip.SetToolTip(settingsType, Trans.T("TT_VELRANIX_TASK_SETTINGS"));
      parentToolTip.SetToolTip(settingsTypeLabel, Trans.T("TT_VELRANIX_TASK_SETTINGS"));
      parentToolTip.SetToolTip(nozzle1Combo, Trans.T("TT_VELRANIX_TASK_SELECT_NOZZLE1"));
      parentToolTip.SetToolTip(nozzle1Label, Trans.T("TT_VELRANIX_TASK_SELECT_NOZZLE1"));
      parentToolTip.SetToolTip(nozzle2Combo, Trans.T("TT_VELRANIX_TASK_SELECT_NOZZLE2"));
      parentToolTip.SetToolTip(nozzle2Label, Trans.T("TT_VELRANIX_TASK_SELECT_NOZZLE2"));
      parentToolTip.SetToolTip(presetBox, Trans.T("TT_VELRANIX_TASK_PRESET"));
      parentToolTip.SetToolTip(presetLabel, Trans.T("TT_VELRANIX_TASK_PRESET"));
      // The preset button shares the preset box tooltip, so the manage menu it opens is described
      // with the preset controls.
      parentToolTip.SetToolTip(presetButton, Trans.T("TT_VELRANIX_TASK_PRESET"));
      parentToolTip.SetToolTip(qualityLabel, Trans.T("TT_VELRANIX_TASK_QUALITY"));
      // The quality bar is made of several child controls, so its tooltip is set on all of them
      // through ToolTipExtensions rather than once through parentToolTip.
      ToolTipExtensions.SetToolTipAll(parentToolTip, qualityBar, Trans.T("TT_VELRANIX_TASK_QUALITY"));
      // The current quality caption repeats the quality tooltip, so the whole quality row shows
      // one description.
      parentToolTip.SetToolTip(currentQualityLabel, Trans.T("TT_VELRANIX_TASK_QUALITY"));
      // Each settings tab button has its own tooltip key, distinct from the key for its visible
      // caption.
      parentToolTip.SetToolTip(printResolutionTabButton, Trans.T("TT_VELRANIX_PRINT_RESOLUTION"));
      parentToolTip.SetToolTip(supportTabButton, Trans.T("TT_VELRANIX_SUPPORT"));
      parentToolTip.SetToolTip(iSupportTabButton, Trans.T("TT_VELRANIX_I_SUPPORT"));
      parentToolTip.SetToolTip(otherTabButton, Trans.T("TT_VELRANIX_OTHER"));
    }
  }
}
