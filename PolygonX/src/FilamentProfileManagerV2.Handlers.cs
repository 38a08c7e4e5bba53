/*
 * Handles the profile form's events in two modes. In local mode each action finds its Filament in
 * Main.main.filament_list by the text of the row's second column, so names serve as keys, and
 * UniqueName keeps new names distinct. Each local change ends with filament_list.Save, which
 * rewrites the whole materials file. In cloud mode the account's tree fills listCloudFilaments, a
 * selected node is loaded through SelectCloudNodeProfileAsync, and SaveProfileToDB copies the
 * shown values into a new local profile. SetEnabledState keeps panelsEnabledState in step with the
 * edit panels and the save button.
 */
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view
{
    /// <summary>
    /// The handlers the designer wires and the profile jobs: create, rename, delete, edit and save,
    /// export and import .ppf, and the cloud tab's profile tree.
    /// </summary>
    public partial class FilamentProfileManagerV2
    {
        private void FilamentProfileManagerV2_Load(object sender, EventArgs e)
        {
            // The setter acts only on a change, and the form starts in local mode: this shows the
            // profile the constructor selected.
            managerMode = FilamentManagerMode.RemoteDatabaseMode;
            ManagerMode = FilamentManagerMode.LocalMode;
        }

        private void FilamentProfileManagerV2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // sf is the format that listFilaments_DrawSubItem passes to DrawString.
            sf.Dispose();
        }

        private void FilamentProfileManagerV2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void SetEnabledState(bool state)
        {
            // Read back by the cloud branch of SaveProfileToDB and by saveButton_MouseLeave to
            // restore the matching image.
            panelsEnabledState = state;
            temperatureSettings.Enabled = state;
            coolingSettings.Enabled = state;
            mechanicalSettings.Enabled = state;
            otherSettings.Enabled = state;
            saveButton.Enabled = state;
            saveButton.BackgroundImage = state ? Properties.Resources.Call_To_Action__active_ : Properties.Resources.Call_To_Action__disabled_;
        }

        /// <summary>
        /// Sets the row height of a details list through an image list of that height.
        /// </summary>
        private static void SetHeight(ListView list, int height)
        {
            // A ListView row is as tall as its small images. ImageList accepts heights from 1 to
            // 256 and throws outside that range.
            list.SmallImageList = new ImageList { ImageSize = new Size(1, height) };
        }

        /// <summary>
        /// Local mode writes the fields into the selected profile; cloud mode adds the shown cloud
        /// profile to the local list under its cloud name.
        /// </summary>
        private void SaveProfileToDB()
        {
            Filament f;
            if (ManagerMode == FilamentManagerMode.LocalMode)
            {
                // Saves nothing unless exactly one row is selected.
                if (listFilaments.SelectedItems.Count != 1)
                    return;
                f = Main.main.filament_list.GetFilament(listFilaments.SelectedItems[0].SubItems[1].Text);
                ReadFilamentParams(f);
                // Save also raises OnListChange.
                Main.main.filament_list.Save();
            }
            else if (currentNodeCloudProfile?.Tag is FileItem item && panelsEnabledState)
            {
                // A cloud "PLA" next to a local "PLA" is added as "PLA 1".
                f = new Filament { Name = UniqueName(item.Name) };
                ReadFilamentParams(f);
                AddProfile(f);
            }
        }

        /// <summary>
        /// The reverse of ShowFilamentParams.
        /// </summary>
        private void ReadFilamentParams(Filament f)
        {
            // Sets or clears only the soluble bit and keeps the other ID bits.
            f.ID = solubleCheckBox.Checked ? f.ID | Filament.SOLUBLE_MASK : f.ID & ~Filament.SOLUBLE_MASK;
            // Unix time in seconds.
            f.ProfileDate = (uint)DateTimeOffset.Now.ToUnixTimeSeconds();
            f.CommonParams.FirstLayerHeight = (byte)firstLayerK.Value;
            f.CommonParams.Flowrate = (byte)flowrateK.Value;
            // decimal to byte conversion truncates and throws OverflowException outside 0..255:
            // 0.55 mm becomes 5.5, stored as 5.
            f.CommonParams.ZHop = (byte)(zHop.Value * 10);

            f.CoolingParams.CirculationBoxKoeff = (byte)circBoxK.Value;
            f.CoolingParams.CoolBoxKoeff = (byte)coolBoxK.Value;
            f.CoolingParams.CoolModelKoeff = (byte)coolModelK.Value;
            f.CoolingParams.MinLayerTime = (byte)minLayerTime.Value;

            // PurgeSpeed, UnretractSpeed, AddUnretractLength, BoxTemp, Price and HeaterType are
            // not read from the form and keep their values.
            f.MechanicParams.ExtractSpeed = (byte)extractSpeed.Value;
            f.MechanicParams.PurgeLength = (byte)purgeLen.Value;
            // 1.25 mm becomes 125.
            f.MechanicParams.RetractLength = (int)(retractLen.Value * 100);
            f.MechanicParams.RetractSpeed = (byte)retractSpeed.Value;
            f.MechanicParams.UnretractLength = (int)(unretractLen.Value * 100);

            f.TemperatureParams.BedTemp = (byte)bedT.Value;
            f.TemperatureParams.ExtractTemp = (ushort)extractT.Value;
            f.TemperatureParams.ExtrTemp = (ushort)extrT.Value;
            f.TemperatureParams.RadiatorMaxTemp = (byte)radMaxT.Value;
            f.TemperatureParams.CoolTemp = (ushort)coolTemp.Value;
            f.TemperatureParams.CoolTime = (ushort)coolTime.Value;
            f.TemperatureParams.BedTempFL = (byte)bedT_FL.Value;
            f.TemperatureParams.ExtrTempFL = (ushort)extrT_FL.Value;
        }

        /// <summary>
        /// The name, or the name with the first free number after it.
        /// </summary>
        private static string UniqueName(string name)
        {
            string result = name;
            // With "New" and "New 1" taken, i reaches 2 and the result is "New 2". The comparison
            // is an ordinal, case-sensitive ==.
            for (int i = 1; Main.main.filament_list.GetFilament(result) != null; i++)
                result = name + " " + i;
            return result;
        }

        /// <summary>
        /// Adds a profile to the list and its file, and selects it.
        /// </summary>
        private void AddProfile(Filament f)
        {
            Main.main.filament_list.Add(f);
            Main.main.filament_list.Save();
            // Column 1 holds the lookup key. Text (column 0) is set as well, because label editing
            // starts from it.
            ListViewItem lvi = new ListViewItem(new string[2] { "", f.Name });
            lvi.Text = f.Name;
            listFilaments.Items.Add(lvi);
            // Clearing first leaves the new row as the only selection. createProfileMenuItem_Click
            // depends on this, and in local mode the selection change shows its values.
            listFilaments.SelectedItems.Clear();
            lvi.Selected = true;
            lvi.EnsureVisible();
        }

        private IEnumerable<Filament> SelectedProfiles()
        {
            // Lazy: the lookup runs each time the result is enumerated.
            return listFilaments.SelectedItems.Cast<ListViewItem>().Select(lvi => Main.main.filament_list.GetFilament(lvi.SubItems[1].Text));
        }

        /// <summary>
        /// Writes the selected profiles to a .ppf file, in the materials file's format.
        /// </summary>
        private void ExportProfiles(string fileName)
        {
            // FileMode.Create replaces an existing file. The format is the same one
            // FilamentList.Save writes.
            using (var fs = new FileStream(fileName, FileMode.Create))
                Filament.ExportTLV(fs, SelectedProfiles().SelectMany(f => f.ExportFilament()).ToArray());
        }

        /// <summary>
        /// Adds the profiles of a .ppf file (either format) as user profiles.
        /// </summary>
        private void ImportProfiles(string fileName)
        {
            int count = 0;
            foreach (object profile in Filament.GetProfilesList(File.ReadAllBytes(fileName)))
            {
                Filament f = new Filament();
                // Profiles that ImportFilament rejects are skipped.
                if (f.ImportFilament(profile))
                {
                    f.Name = UniqueName(f.Name);
                    // Sets the user bit on imported profiles.
                    f.ID |= Filament.USER_MASK;
                    AddProfile(f);
                    count++;
                }
            }
            // The message appears only when nothing at all was imported.
            if (count == 0)
                MessageBox.Show(Trans.T("MB_PROFILE_BROKEN"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Local profiles list

        private void listFilaments_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // In cloud mode the panels show the cloud profile, so local selection changes are
            // ignored.
            if (ManagerMode != FilamentManagerMode.LocalMode)
                return;
            // Several selected rows, or none, disable the panels.
            bool single = listFilaments.SelectedItems.Count == 1;
            if (single)
                ShowFilamentParams(Main.main.filament_list.GetFilament(listFilaments.SelectedItems[0].SubItems[1].Text));
            SetEnabledState(single);
        }

        private void listFilaments_MouseUp(object sender, MouseEventArgs e)
        {
            // The owner-drawn rows are repainted with their new selection colours.
            listFilaments.Invalidate();
        }

        private void listFilaments_Resize(object sender, EventArgs e)
        {
            // Column 1 takes the width left over by the other two columns.
            if (listFilaments.Columns.Count == 3)
                listFilaments.Columns[1].Width = listFilaments.Width - listFilaments.Columns[0].Width - listFilaments.Columns[2].Width;
        }

        private void listFilaments_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            Color back = e.Item.Selected ? Color.FromArgb(131, 147, 201) : listFilaments.BackColor;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
        }

        private void listFilaments_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // The name column only; its text is hidden under the edit box while it is renamed.
            if (e.ColumnIndex != 1 || (hideItemText && e.Item.Focused))
                return;
            Color fore = e.Item.Selected ? Color.White : listFilaments.ForeColor;
            using (var brush = new SolidBrush(fore))
                e.Graphics.DrawString(e.SubItem.Text, listFilaments.Font, brush, e.Bounds, sf);
        }

        private void listFilaments_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Built-in materials keep their names.
            e.CancelEdit = !Main.main.filament_list.GetFilament(listFilaments.Items[e.Item].SubItems[1].Text).IsUser;
            // listFilaments_DrawSubItem reads this to hide the name under the edit box.
            hideItemText = !e.CancelEdit;
        }

        private void listFilaments_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            hideItemText = false;
            // No label: nothing changes and the old text stays.
            if (e.Label == null)
                return;
            // The item's text is set here, from the name as the profile keeps it.
            e.CancelEdit = true;
            ListViewItem lvi = listFilaments.Items[e.Item];
            string name = e.Label.Trim();
            // An empty or existing name is dropped, and the cancelled edit keeps the old text.
            // Renaming to the same name also lands here, which changes nothing.
            if (name.Length == 0 || Main.main.filament_list.GetFilament(name) != null)
                return;
            Filament f = Main.main.filament_list.GetFilament(lvi.SubItems[1].Text);
            f.Name = name;
            lvi.Text = f.Name;
            lvi.SubItems[1].Text = f.Name;
            Main.main.filament_list.Save();
        }

        private void profileContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selected = SelectedProfiles().ToList();
            // Rename needs exactly one user profile; delete needs every selected profile to be a
            // user one.
            renameProfileMenuItem.Enabled = selected.Count == 1 && selected[0].IsUser;
            deleteProfilesMenuItem.Enabled = selected.Count > 0 && selected.All(f => f.IsUser);
            saveProfilesMenuItem.Enabled = selected.Count > 0;
        }

        private void createProfileMenuItem_Click(object sender, EventArgs e)
        {
            AddProfile(new Filament { Name = UniqueName(Trans.T("S_PROFILE_NEW")) });
            // AddProfile left the new row as the only selection.
            listFilaments.SelectedItems[0].BeginEdit();
        }

        private void renameProfileMenuItem_Click(object sender, EventArgs e)
        {
            if (listFilaments.SelectedItems.Count == 1)
                listFilaments.SelectedItems[0].BeginEdit();
        }

        private void deleteProfilesMenuItem_Click(object sender, EventArgs e)
        {
            // The copy is needed because removing rows changes SelectedItems during the loop.
            foreach (ListViewItem lvi in listFilaments.SelectedItems.Cast<ListViewItem>().ToList())
            {
                Filament f = Main.main.filament_list.GetFilament(lvi.SubItems[1].Text);
                if (f.IsUser)
                {
                    Main.main.filament_list.Remove(f);
                    listFilaments.Items.Remove(lvi);
                }
            }
            // The file is rewritten even when only built-in rows were selected.
            Main.main.filament_list.Save();
        }

        private void saveProfilesMenuItem_Click(object sender, EventArgs e)
        {
            if (listFilaments.SelectedItems.Count > 0 && saveDialog.ShowDialog(this) == DialogResult.OK)
                ExportProfiles(saveDialog.FileName);
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            if (openDialog.ShowDialog(this) == DialogResult.OK)
                ImportProfiles(openDialog.FileName);
        }

        #endregion

        #region Cloud profiles tree

        private async void listCloudFilaments_BeforeSelect(object sender, LidorSystems.IntegralUI.ObjectCancelEventArgs e)
        {
            // Kept for SaveProfileToDB. async void: exceptions from loading are not returned to
            // the caller.
            currentNodeCloudProfile = e.Object as LidorSystems.IntegralUI.Lists.TreeListViewNode;
            if (currentNodeCloudProfile != null)
                await SelectCloudNodeProfileAsync(currentNodeCloudProfile);
        }

        private void listCloudFilaments_AfterCollapse(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            // The click that collapsed a folder selects nothing.
            mouseClickIgnore = true;
        }

        private void listCloudFilaments_MouseClick(object sender, MouseEventArgs e)
        {
            if (mouseClickIgnore)
            {
                mouseClickIgnore = false;
                return;
            }
            // A right click selects the node under the mouse, so its context menu acts on it.
            var node = listCloudFilaments.GetNodeAt(e.Location);
            if (e.Button == MouseButtons.Right && node != null)
                node.Selected = true;
        }

        private void listCloudFilaments_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SaveProfileToDB();
        }

        private void listCloudFilaments_ScrollBarVisibilityChanged(object sender, EventArgs e)
        {
            scrollBarVisible = listCloudFilaments.IsVScrollVisible();
            // The column fills the tree less 4 pixels, and less the scrollbar width while the
            // scrollbar shows.
            listCloudFilaments.Columns[0].Width = listCloudFilaments.Width - 4 - (scrollBarVisible ? SystemInformation.VerticalScrollBarWidth : 0);
        }

        private void addProfileToDBItem_Click(object sender, EventArgs e)
        {
            SaveProfileToDB();
        }

        #endregion

        #region Buttons

        private void localProfiles_Click(object sender, EventArgs e)
        {
            ManagerMode = FilamentManagerMode.LocalMode;
        }

        /// <summary>
        /// Shows the cloud tab and loads the account's profile tree into it.
        /// </summary>
        private async void remoteDatabaseProfiles_Click(object sender, EventArgs e)
        {
            ManagerMode = FilamentManagerMode.RemoteDatabaseMode;
            cloudInfoLabel.Visible = false;
            // Cleared first, so a failed load leaves an empty tree with only the error label.
            listCloudFilaments.Nodes.Clear();
            if (await GlobalAccountManager.Instance.GetOnlineProfilesTreeAsync() == WebApiConnectionResult.Ok)
            {
                // ProfilesList is read only after an Ok result.
                SetTreeLevel(listCloudFilaments.Nodes, GlobalAccountManager.Instance.ProfilesList);
            }
            else
            {
                cloudInfoLabel.Text = Trans.T("L_GET_CLOUD_PROFILES_ERROR");
                cloudInfoLabel.ForeColor = Color.FromArgb(202, 143, 131);
                cloudInfoLabel.Visible = true;
            }
        }

        private void tabButtons_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Properties.Resources.Tab_Hover;
            (sender as Button).ForeColor = Color.White;
        }

        private void tabButtons_MouseLeave(object sender, EventArgs e)
        {
            Button but = sender as Button;
            // Each tab button's Tag must hold its FilamentManagerMode, or the unboxing cast
            // throws.
            bool active = (FilamentManagerMode)but.Tag == ManagerMode;
            but.BackgroundImage = active ? Properties.Resources.Tab_Active : Properties.Resources.Tab_Inactive;
            but.ForeColor = active ? Color.White : Color.FromArgb(131, 147, 202);
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Properties.Resources.FormCloseButtonHover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Properties.Resources.FormCloseButton;
        }

        private void saveButton_MouseLeave(object sender, EventArgs e)
        {
            // Restores the image that matches the panels' current enabled state.
            saveButton.BackgroundImage = panelsEnabledState ? Properties.Resources.Call_To_Action__active_ : Properties.Resources.Call_To_Action__disabled_;
        }

        private void importButton_MouseEnter(object sender, EventArgs e)
        {
            importButton.BackgroundImage = Properties.Resources.Tab_Hover;
        }

        private void importButton_MouseLeave(object sender, EventArgs e)
        {
            importButton.BackgroundImage = Properties.Resources.Tab_Inactive_Large;
        }

        #endregion
    }
}
