/*
 * Shows filament profiles in a window with two tabs: a list of local profiles taken from the main
 * filament list, and a tree of cloud profiles obtained through the account manager. The
 * constructor fills the owner-drawn local list and selects its first entry. The ManagerMode setter
 * switches tabs and panels, turns a selected profile into a Filament and passes it to
 * ShowFilamentParams, which copies its values into the edit controls and rescales some of them.
 * Cloud profiles with no bytes loaded yet are fetched when selected, and SetTreeLevel turns the
 * nested item tree into control nodes. On every switch the setter disables the edit panels and
 * re-enables them only after a profile has been shown.
 */
using LidorSystems.IntegralUI.Lists.Collections;
using NLog;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using Slicer.Engine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PolygonX.view
{
    public partial class FilamentProfileManagerV2 : Form
    {
        /// <summary>
        /// Current tab. Setting it restyles both tab buttons, shows one of the two profile panels,
        /// sets the save button text and tooltip for that tab, and loads the selected profile of
        /// that tab into the edit controls.
        /// </summary>
        private FilamentManagerMode ManagerMode
        {
            get { return managerMode; }
            set
            {
                // Assigning the current value does nothing. The backing field starts at the enum's
                // default value, so assigning that same value first will not restyle anything.
                if (managerMode != value)
                {
                    managerMode = value;
                    switch (managerMode)
                    {
                        // Local tab: the active tab is white on the active image, and the inactive
                        // tab uses the muted blue-grey colour (131, 147, 202).
                        case FilamentManagerMode.LocalMode:
                            {
                                localProfiles.BackgroundImage = Properties.Resources.Tab_Active;
                                localProfiles.ForeColor = Color.White;
                                remoteDatabaseProfiles.BackgroundImage = Properties.Resources.Tab_Inactive;
                                remoteDatabaseProfiles.ForeColor = Color.FromArgb(131, 147, 202);

                                profilesManagerPanel.Visible = true;
                                cloudProfilesManagerPanel.Visible = false;
                                // The panels are disabled first and re-enabled only if a profile
                                // is actually shown below, so an empty or multiple selection
                                // leaves them disabled.
                                SetEnabledState(false);

                                saveButton.Text = Trans.T("B_PROFILE_SAVE");
                                toolTip1.SetToolTip(saveButton, Trans.T("TT_PROFILE_SAVE"));

                                // Parameters are shown only when exactly one row is selected; with
                                // zero or several rows selected the controls keep their old values
                                // but stay disabled.
                                if (listFilaments.SelectedItems.Count == 1)
                                {
                                    ListViewItem lvi = listFilaments.SelectedItems[0];
                                    // The lookup uses the second column's text, which the
                                    // constructor fills with the filament name.
                                    Filament f = Main.main.filament_list.GetFilament(lvi.SubItems[1].Text);

                                    ShowFilamentParams(f);

                                    SetEnabledState(true);
                                }

                                break;
                            }
                        // Cloud tab mirrors the local branch, with the images and colours of the
                        // two tab buttons swapped.
                        case FilamentManagerMode.RemoteDatabaseMode:
                            {
                                localProfiles.BackgroundImage = Properties.Resources.Tab_Inactive;
                                localProfiles.ForeColor = Color.FromArgb(131, 147, 202);
                                remoteDatabaseProfiles.BackgroundImage = Properties.Resources.Tab_Active;
                                remoteDatabaseProfiles.ForeColor = Color.White;

                                profilesManagerPanel.Visible = false;
                                cloudProfilesManagerPanel.Visible = true;
                                SetEnabledState(false);

                                saveButton.Text = Trans.T("B_CLOUD_PROFILE_SAVE");
                                toolTip1.SetToolTip(saveButton, Trans.T("TT_CLOUD_PROFILE_SAVE"));
                                // Only the primary SelectedNode is examined, even when several
                                // nodes are selected.
                                if (listCloudFilaments.SelectedNodes.Count > 0)
                                {
                                    // Nodes whose Tag is not a FileItem are skipped, so the panels
                                    // remain disabled.
                                    if (listCloudFilaments.SelectedNode.Tag is FileItem)
                                    {
                                        FileItem item = listCloudFilaments.SelectedNode.Tag as FileItem;
                                        // Only data of exactly 232 bytes is decoded here. Empty
                                        // data (not fetched yet) or any other length shows nothing
                                        // and no error, and leaves the panels disabled.
                                        if (item.Data.Length == 232)
                                        {
                                            Filament f = new Filament();
                                            // ImportFilament returning false means the bytes could
                                            // not be decoded; the user gets an error box and the
                                            // panels stay disabled.
                                            if (f.ImportFilament(item.Data))
                                            {
                                                ShowFilamentParams(f);

                                                SetEnabledState(true);
                                            }
                                            else
                                            {
                                                MessageBox.Show(Trans.T("MB_PROFILE_BROKEN"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }

                                break;
                            }
                    }
                }
            }
        }

        #region Variables

        private bool panelsEnabledState;
        /// <summary>
        /// Text layout set up in the constructor: single line, no clipping, left aligned,
        /// vertically centred, and trimmed with an ellipsis.
        /// </summary>
        private StringFormat sf;
        private LidorSystems.IntegralUI.Lists.TreeListViewNode currentNodeCloudProfile;
        private FilamentManagerMode managerMode;
        private bool hideItemText;
        private bool scrollBarVisible;
        private bool mouseClickIgnore;

        #endregion

        #region Controls

        private ButtonWithCustomAlignmentClass saveButton;
        private PanelWithDoubleBuffer controlsPanel;
        private Label formCaptionLabel;
        private Background otherSettings;
        private Background mechanicalSettings;
        private Background coolingSettings;
        private Background temperatureSettings;
        private Background profilesManagerPanel;
        private MyTextBox purgeLen;
        private MyTextBox extractT;
        private MyTextBox extractSpeed;
        private MyTextBox bedT;
        private MyTextBox radMaxT;
        private MyTextBox extrT;
        private MyTextBox unretractLen;
        private MyTextBox retractSpeed;
        private MyTextBox retractLen;
        private MyTextBox minLayerTime;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label coolCaptionLabel;
        private Label coolMinLayerTimeLabel;
        private PictureBox pictureBox6;
        private Label coolCircChamberLabel;
        private Label coolChamberLabel;
        private Label coolModelLabel;
        private PictureBox pictureBox7;
        private Label firstLayerKoeffLabel;
        private Label flowrateLabel;
        private PictureBox pictureBox9;
        private Label otherCaptionLabel;
        private Label addRetractLengthLabel;
        private Label retractSpeedLabel;
        private Label retractLengthLabel;
        private PictureBox pictureBox8;
        private Label retractCaptionLabel;
        private Label purgeLengthLabel;
        private Label unloadTempLabel;
        private Label unloadSpeedLabel;
        private Label tempBedLabel;
        private Label tempPikRadLabel;
        private Label tempNozzleLabel;
        private PictureBox pictureBox11;
        private Label tempCaptionLabel;
        private ListViewNF listFilaments;
        private Label zHopLabel;
        private MyTextBox zHop;
        private CustomCheckBox solubleCheckBox;
        private HorizontalSlider flowrateK;
        private HorizontalSlider firstLayerK;
        private HorizontalSlider circBoxK;
        private HorizontalSlider coolBoxK;
        private HorizontalSlider coolModelK;
        private Label coolTimeToCoolLabel;
        private MyTextBox coolTime;
        private Label coolStateTempLabel;
        private MyTextBox coolTemp;
        private PanelWithDoubleBuffer scrollPanel;
        private Label tempBedLabel_FL;
        private Label tempNozzleLabel_FL;
        private MyTextBox bedT_FL;
        private MyTextBox extrT_FL;
        private ButtonWithCustomAlignmentClass closeBtn;
        private ButtonWithCustomAlignmentClass remoteDatabaseProfiles;
        private ButtonWithCustomAlignmentClass localProfiles;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private ButtonWithCustomAlignmentClass importButton;
        private PictureBox pictureBox10;
        private Label profilesListLabel;
        private Background cloudProfilesManagerPanel;
        private PictureBox pictureBox12;
        private Label cloudProfilesListLabel;
        private PictureBox pictureBox14;
        private Label cloudInfoLabel;
        private TreeListViewCustomScroll listCloudFilaments;

        #endregion

        /// <summary>
        /// Builds the local list from Main.main.filament_list, selects the first entry and binds
        /// each tab button to its mode.
        /// </summary>
        public FilamentProfileManagerV2()
        {
            InitializeComponent();

            // Sets the row height of the local list to 25.
            SetHeight(listFilaments, 25);

            sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            // BeginUpdate holds back repainting until EndUpdate below, so clearing, adding columns
            // and adding rows redraw only once.
            listFilaments.BeginUpdate();
            listFilaments.Clear();
            listFilaments.OwnerDraw = true;

            // Columns
            ColumnHeader chPrinter = new ColumnHeader();
            // Narrow first column, 15 pixels wide.
            chPrinter.Width = 15;
            listFilaments.Columns.Add(chPrinter);

            ColumnHeader chStatus = new ColumnHeader();
            // The name column takes the remaining width, so the three columns add up to exactly
            // the list width. For example, with a width of 300 and a scrollbar of 17 this column
            // is 300 - 15 - 17 = 268.
            chStatus.Width = listFilaments.Width - chPrinter.Width - SystemInformation.VerticalScrollBarWidth;
            listFilaments.Columns.Add(chStatus);

            ColumnHeader chScrollbarSpace = new ColumnHeader();
            // Reserves the width of the vertical scrollbar, so the name column is not covered when
            // the scrollbar appears.
            chScrollbarSpace.Width = SystemInformation.VerticalScrollBarWidth;
            listFilaments.Columns.Add(chScrollbarSpace);

            listFilaments.LabelEdit = true;
            listFilaments.LabelWrap = false;

            foreach (Filament f in Main.main.filament_list)
            {
                // Two cells: an empty first cell and the name in the second cell, which the
                // ManagerMode setter reads back for its lookup.
                string[] row = new string[2] { "", f.Name };
                ListViewItem lvi = new ListViewItem(row);
                // Text is the first cell, so after this line both cells hold the name.
                lvi.Text = f.Name;
                listFilaments.Items.Add(lvi);
            }

            // With an empty filament list, nothing is selected.
            if (listFilaments.Items.Count > 0)
            {
                listFilaments.Items[0].Selected = true;
                listFilaments.Items[0].EnsureVisible();
            }

            listFilaments.EndUpdate();

            // The Tag of each tab button stores the mode it stands for.
            localProfiles.Tag = FilamentManagerMode.LocalMode;
            remoteDatabaseProfiles.Tag = FilamentManagerMode.RemoteDatabaseMode;
            // translate runs last, once all controls created by InitializeComponent exist.
            translate();
        }

        /// <summary>
        /// Loads the profile of a clicked cloud node. Its bytes are downloaded first when they are
        /// still empty. Unlike the ManagerMode setter, this method does not check the length, so
        /// any non-empty data is passed to ImportFilament.
        /// </summary>
        private async Task SelectCloudNodeProfileAsync(LidorSystems.IntegralUI.Lists.TreeListViewNode node)
        {
            if (node.Tag is FileItem)
            {
                var fileItem = node.Tag as FileItem;
                // Empty data marks a profile whose contents have not been fetched yet; data that
                // is already filled skips the network call.
                if (fileItem.Data.Length == 0)
                {
                    // The HourGlass lasts only for the fetch and is disposed before the import,
                    // even on the early return.
                    using (var hc = new HourGlass())
                    {
                        // FileItem is a reference type (it is used with 'as'), so fileItemCopy and
                        // fileItem refer to the same object, and the import below reads
                        // fileItem.Data after the request has finished.
                        var fileItemCopy = fileItem;
                        // запрашиваем данные заново
                        SetEnabledState(false);

                        var t = GlobalAccountManager.Instance.GetOnlineProfileByIdAsync(fileItemCopy);

                        await t;
                        // On any result other than Success, an error label in reddish colour (202,
                        // 143, 131) is shown, the whole tree is requested again, and the method
                        // returns with the panels still disabled.
                        if (t.Result != WebApiConnectionResult.Success)
                        {
                            cloudInfoLabel.Text = Trans.T("L_GET_CLOUD_PROFILES_ERROR");
                            cloudInfoLabel.ForeColor = Color.FromArgb(202, 143, 131);
                            cloudInfoLabel.Visible = true;
                            await GlobalAccountManager.Instance.GetOnlineProfilesTreeAsync();
                            return;
                        }
                    }
                }
                // The panels are enabled before the import, so they stay enabled even when the
                // import fails and the error box appears.
                SetEnabledState(true);
                Filament f = new Filament();
                if (f.ImportFilament(fileItem.Data))
                {
                    ShowFilamentParams(f);
                }
                else
                {
                    MessageBox.Show(Trans.T("MB_PROFILE_BROKEN"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Folder nodes, or any Tag that is not a FileItem, disable the edit panels.
                SetEnabledState(false);
            }
        }

        /// <summary>
        /// Copies every parameter group of a Filament into its edit control, converting each float
        /// to decimal. Most values are shown as they are stored, and a few are rescaled.
        /// </summary>
        private void ShowFilamentParams(Filament f)
        {
            // Common
            solubleCheckBox.Checked = f.IsSoluble;
            firstLayerK.Value = (decimal)f.CommonParams.FirstLayerHeight;
            flowrateK.Value = (decimal)f.CommonParams.Flowrate;
            // ZHop is stored in tenths, for example a stored 5 is shown as 0.5.
            zHop.Value = (decimal)(f.CommonParams.ZHop / 10f);

            // Cooling
            circBoxK.Value = (decimal)f.CoolingParams.CirculationBoxKoeff;
            coolBoxK.Value = (decimal)f.CoolingParams.CoolBoxKoeff;
            coolModelK.Value = (decimal)f.CoolingParams.CoolModelKoeff;
            minLayerTime.Value = (decimal)f.CoolingParams.MinLayerTime;

            // Mechanical
            extractSpeed.Value = (decimal)f.MechanicParams.ExtractSpeed;
            purgeLen.Value = (decimal)f.MechanicParams.PurgeLength;
            // How retraction length is stored depends on the profile version. Versions 2 and 3
            // store hundredths, for example 150 is shown as 1.5. Version 1 and any other version are
            // shown unchanged. A new version needs its own case here.
            switch (f.ProfileVersion)
            {
                case 1:
                    retractLen.Value = (decimal)f.MechanicParams.RetractLength;
                    break;

                case 2:
                    retractLen.Value = (decimal)(f.MechanicParams.RetractLength / 100f);
                    break;

                case 3:
                    retractLen.Value = (decimal)(f.MechanicParams.RetractLength / 100f);
                    break;

                default:
                    retractLen.Value = (decimal)f.MechanicParams.RetractLength;
                    break;
            }
            retractSpeed.Value = (decimal)f.MechanicParams.RetractSpeed;
            // Unretract length is always divided by 100, whatever the profile version, for example
            // 50 is shown as 0.5.
            unretractLen.Value = (decimal)(f.MechanicParams.UnretractLength / 100f);

            // Temperature
            bedT.Value = (decimal)f.TemperatureParams.BedTemp;
            extractT.Value = (decimal)f.TemperatureParams.ExtractTemp;
            extrT.Value = (decimal)f.TemperatureParams.ExtrTemp;
            radMaxT.Value = (decimal)f.TemperatureParams.RadiatorMaxTemp;
            coolTemp.Value = (decimal)f.TemperatureParams.CoolTemp;
            coolTime.Value = (decimal)f.TemperatureParams.CoolTime;
            bedT_FL.Value = (decimal)f.TemperatureParams.BedTempFL;
            extrT_FL.Value = (decimal)f.TemperatureParams.ExtrTempFL;
        }

        /// <summary>
        /// Recursively copies a TreeItem hierarchy into control nodes, depth first. Each node keeps
        /// its TreeItem in Tag and shows its name in a single 25-pixel table cell using Trebuchet
        /// MS size 10.
        /// </summary>
        private void SetTreeLevel(TreeListViewNodeCollection destTree, List<TreeItem> sourceTree)
        {
            foreach (TreeItem item in sourceTree)
            {
                var node = new LidorSystems.IntegralUI.Lists.TreeListViewNode
                {
                    Tag = item,
                    Content = "<div><table><tr><td height=\"25\" valign=\"center\" style=\"textcolor:#303030;selectedtextcolor:White;font:Trebuchet MS,10\">" + item.Name + "</td></tr></table></div>"
                };

                // An item with children becomes a branch, and its children are built before the
                // node is added to destTree.
                if (item.Nodes.Count > 0)
                {
                    SetTreeLevel(node.Nodes, item.Nodes);
                }
                else
                {
                    // Only leaf nodes, which are the profiles themselves, get the cloud profile
                    // context menu; branch nodes get none.
                    node.ContextMenu = this.cloudProfileContextMenu;
                }
                
                destTree.Add(node);
            } 
        }

        #region Localization

        /// <summary>
        /// Sets every caption, dialog text, unit suffix and tooltip from the translation table by
        /// key.
        /// </summary>
        private void translate()
        {
            saveDialog.Title = Trans.T("SD_SAVE_AS_PPF");
            // Both the save and open dialogs list *.ppf first, then all files.
            saveDialog.Filter = String.Format("{0}|*.ppf|{1}|*.*", Trans.T("PPF_FILTER"), Trans.T("ALL_FILES_FILTER"));
            openDialog.Title = Trans.T("SD_OPEN_PPF");
            openDialog.Filter = String.Format("{0}|*.ppf|{1}|*.*", Trans.T("PPF_FILTER"), Trans.T("ALL_FILES_FILTER"));

            formCaptionLabel.Text = Trans.T("L_PROFILE_CAPTION");
            cloudProfilesListLabel.Text = Trans.T("L_CLOUD_PROFILES_LIST");
            profilesListLabel.Text = Trans.T("L_PROFILES_LIST");
            importButton.Text = Trans.T("B_PROFILE_IMPORT");
            localProfiles.Text = Trans.T("TAB_PROFILE_LOCAL_DB");
            remoteDatabaseProfiles.Text = Trans.T("TAB_PROFILE_REMOTE_DB");
            addProfileToDBItem.Text = Trans.T("CMTS_PROFILE_ADD_TO_DB");
            createProfileMenuItem.Text = Trans.T("CMTS_PROFILE_CREATE");
            renameProfileMenuItem.Text = Trans.T("CMTS_PROFILE_RENAME");
            saveProfilesMenuItem.Text = Trans.T("CMTS_PROFILE_DOWNLOAD");
            deleteProfilesMenuItem.Text = Trans.T("CMTS_PROFILE_DELETE");

            tempCaptionLabel.Text = Trans.T("L_PROFILE_TEMP_TXT");
            tempNozzleLabel.Text = Trans.T("L_PROFILE_TEMP_NOZZLE_TXT");
            tempPikRadLabel.Text = Trans.T("L_PROFILE_TEMP_PIK_RAD_TXT");
            tempBedLabel.Text = Trans.T("L_PROFILE_TEMP_BED_TXT");
            tempNozzleLabel_FL.Text = Trans.T("L_PROFILE_TEMP_NOZZLE_FL_TXT");
            tempBedLabel_FL.Text = Trans.T("L_PROFILE_TEMP_BED_FL_TXT");
            unloadSpeedLabel.Text = Trans.T("L_PROFILE_UNLOAD_SPEED_TXT");
            unloadTempLabel.Text = Trans.T("L_PROFILE_UNLOAD_TEMP_TXT");
            solubleCheckBox.Text = Trans.T("CHBX_PROFILE_SOLUBLE_TXT");

            coolCaptionLabel.Text = Trans.T("L_PROFILE_COOL_TXT");
            coolModelLabel.Text = Trans.T("L_PROFILE_COOL_MODEL_TXT");
            coolChamberLabel.Text = Trans.T("L_PROFILE_COOL_CHAMBER_TXT");
            coolCircChamberLabel.Text = Trans.T("L_PROFILE_COOL_CIRC_CHAMBER_TXT");
            coolMinLayerTimeLabel.Text = Trans.T("L_PROFILE_COOL_MIN_LAYER_TIME_TXT");
            coolTimeToCoolLabel.Text = Trans.T("L_PROFILE_COOL_TIME_TO_COOL_TXT");
            coolStateTempLabel.Text = Trans.T("L_PROFILE_COOL_STATE_TEMP_TXT");

            purgeLengthLabel.Text = Trans.T("L_PROFILE_PURGE_LENGTH_TXT");
            retractCaptionLabel.Text = Trans.T("L_PROFILE_RETRACT_TXT");
            retractLengthLabel.Text = Trans.T("L_PROFILE_RETRACT_LENGTH_TXT");
            retractSpeedLabel.Text = Trans.T("L_PROFILE_RETRACT_SPEED_TXT");
            addRetractLengthLabel.Text = Trans.T("L_PROFILE_ADD_RETRACT_LENGTH_TXT");

            otherCaptionLabel.Text = Trans.T("L_PROFILE_OTHER_TXT");
            flowrateLabel.Text = Trans.T("L_PROFILE_OTHER_FLOWRATE_TXT");
            firstLayerKoeffLabel.Text = Trans.T("L_PROFILE_OTHER_FIRST_LAYER_K_TXT");
            zHopLabel.Text = Trans.T("L_PROFILE_OTHER_ZHOP_TXT");

            // The save button starts with the local-tab text; the ManagerMode setter replaces it
            // when the cloud tab is opened.
            saveButton.Text = Trans.T("B_PROFILE_SAVE");

            // Each numeric box shows a unit suffix: temperature, speed, seconds, minutes or
            // length.
            extrT.FixedText = Trans.T("L_TASK_TEMPERATURE_UNIT");
            bedT.FixedText = Trans.T("L_TASK_TEMPERATURE_UNIT");
            radMaxT.FixedText = Trans.T("L_TASK_TEMPERATURE_UNIT");
            extractSpeed.FixedText = Trans.T("L_TASK_SHORT_SPEED_UNIT");
            extractT.FixedText = Trans.T("L_TASK_TEMPERATURE_UNIT");
            minLayerTime.FixedText = Trans.T("L_TASK_TIME_SECONDS_UNIT");
            coolTime.FixedText = Trans.T("L_TASK_TIME_MINUTES_UNIT");
            coolTemp.FixedText = Trans.T("L_TASK_TEMPERATURE_UNIT");
            purgeLen.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            retractLen.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            retractSpeed.FixedText = Trans.T("L_TASK_SHORT_SPEED_UNIT");
            unretractLen.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            zHop.FixedText = Trans.T("L_TASK_LENGTH_UNIT");

            // The save button tooltip is also set per tab by the ManagerMode setter.
            toolTip1.SetToolTip(saveButton, Trans.T("TT_PROFILE_SAVE"));
            ToolTipExtensions.SetToolTipAll(toolTip1, importButton, Trans.T("TT_PROFILE_IMPORT"));
            toolTip1.SetToolTip(localProfiles, Trans.T("TT_PROFILE_LOCAL_DB"));
            toolTip1.SetToolTip(remoteDatabaseProfiles, Trans.T("TT_PROFILE_REMOTE_DB"));

            // Each input control and its label get the same tooltip key, so both show the same
            // text.
            ToolTipExtensions.SetToolTipAll(toolTip1, extrT, Trans.T("TT_PROFILE_ET"));
            toolTip1.SetToolTip(tempNozzleLabel, Trans.T("TT_PROFILE_ET"));
            ToolTipExtensions.SetToolTipAll(toolTip1, radMaxT, Trans.T("TT_PROFILE_RMT"));
            toolTip1.SetToolTip(tempPikRadLabel, Trans.T("TT_PROFILE_RMT"));
            ToolTipExtensions.SetToolTipAll(toolTip1, bedT, Trans.T("TT_PROFILE_BT"));
            toolTip1.SetToolTip(tempBedLabel, Trans.T("TT_PROFILE_BT"));
            ToolTipExtensions.SetToolTipAll(toolTip1, extrT_FL, Trans.T("TT_PROFILE_TEMP_NOZZLE_FL"));
            toolTip1.SetToolTip(tempNozzleLabel_FL, Trans.T("TT_PROFILE_TEMP_NOZZLE_FL"));
            ToolTipExtensions.SetToolTipAll(toolTip1, bedT_FL, Trans.T("TT_PROFILE_TEMP_BED_FL"));
            toolTip1.SetToolTip(tempBedLabel_FL, Trans.T("TT_PROFILE_TEMP_BED_FL"));
            ToolTipExtensions.SetToolTipAll(toolTip1, extractSpeed, Trans.T("TT_PROFILE_EXTRACT_S"));
            toolTip1.SetToolTip(unloadSpeedLabel, Trans.T("TT_PROFILE_EXTRACT_S"));
            ToolTipExtensions.SetToolTipAll(toolTip1, extractT, Trans.T("TT_PROFILE_EXTRACT_T"));
            toolTip1.SetToolTip(unloadTempLabel, Trans.T("TT_PROFILE_EXTRACT_T"));
            toolTip1.SetToolTip(solubleCheckBox, Trans.T("TT_PROFILE_SOLUBLE"));

            ToolTipExtensions.SetToolTipAll(toolTip1, coolModelK, Trans.T("TT_PROFILE_COOL_MODEL"));
            toolTip1.SetToolTip(coolModelLabel, Trans.T("TT_PROFILE_COOL_MODEL"));
            ToolTipExtensions.SetToolTipAll(toolTip1, coolBoxK, Trans.T("TT_PROFILE_COOL_CHAMBER"));
            toolTip1.SetToolTip(coolChamberLabel, Trans.T("TT_PROFILE_COOL_CHAMBER"));
            ToolTipExtensions.SetToolTipAll(toolTip1, circBoxK, Trans.T("TT_PROFILE_CIRC_CHAMBER"));
            toolTip1.SetToolTip(coolCircChamberLabel, Trans.T("TT_PROFILE_CIRC_CHAMBER"));
            ToolTipExtensions.SetToolTipAll(toolTip1, minLayerTime, Trans.T("TT_PROFILE_COOL_MIN_TIME"));
            toolTip1.SetToolTip(coolMinLayerTimeLabel, Trans.T("TT_PROFILE_COOL_MIN_TIME"));
            ToolTipExtensions.SetToolTipAll(toolTip1, coolTime, Trans.T("TT_PROFILE_COOL_TIME"));
            toolTip1.SetToolTip(coolTimeToCoolLabel, Trans.T("TT_PROFILE_COOL_TIME"));
            ToolTipExtensions.SetToolTipAll(toolTip1, coolTemp, Trans.T("TT_PROFILE_COOL_TEMP"));
            toolTip1.SetToolTip(coolStateTempLabel, Trans.T("TT_PROFILE_COOL_TEMP"));

            ToolTipExtensions.SetToolTipAll(toolTip1, purgeLen, Trans.T("TT_PROFILE_PURGE_LEN"));
            toolTip1.SetToolTip(purgeLengthLabel, Trans.T("TT_PROFILE_PURGE_LEN"));
            ToolTipExtensions.SetToolTipAll(toolTip1, retractLen, Trans.T("TT_PROFILE_RETR_LEN"));
            toolTip1.SetToolTip(retractLengthLabel, Trans.T("TT_PROFILE_RETR_LEN"));
            ToolTipExtensions.SetToolTipAll(toolTip1, retractSpeed, Trans.T("TT_PROFILE_RETR_SPEED"));
            toolTip1.SetToolTip(retractSpeedLabel, Trans.T("TT_PROFILE_RETR_SPEED"));
            ToolTipExtensions.SetToolTipAll(toolTip1, unretractLen, Trans.T("TT_PROFILE_ADD_UNRETR_LEN"));
            toolTip1.SetToolTip(addRetractLengthLabel, Trans.T("TT_PROFILE_ADD_UNRETR_LEN"));

            ToolTipExtensions.SetToolTipAll(toolTip1, flowrateK, Trans.T("TT_PROFILE_FLOWRATE"));
            toolTip1.SetToolTip(flowrateLabel, Trans.T("TT_PROFILE_FLOWRATE"));
            ToolTipExtensions.SetToolTipAll(toolTip1, firstLayerK, Trans.T("TT_PROFILE_FIRST_LAYER_K"));
            toolTip1.SetToolTip(firstLayerKoeffLabel, Trans.T("TT_PROFILE_FIRST_LAYER_K"));
            ToolTipExtensions.SetToolTipAll(toolTip1, zHop, Trans.T("TT_PROFILE_Z_HOP"));
            toolTip1.SetToolTip(zHopLabel, Trans.T("TT_PROFILE_Z_HOP"));
        }

        #endregion

        /// <summary>
        /// Calls SaveProfileToDB whichever tab is active.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            SaveProfileToDB();
        }

        /// <summary>
        /// Replaces the button's background with the hover image when the pointer enters.
        /// </summary>
        private void saveButton_MouseEnter(object sender, EventArgs e)
        {
            saveButton.BackgroundImage = Properties.Resources.Call_To_Action__hover_;
        }
    }
}
