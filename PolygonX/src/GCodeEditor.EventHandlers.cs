/*
 * Event handlers for the G-code editor control. They load dropped G-code files, swap button images
 * on hover and enable changes, and save or queue the task, first asking when a series-2 printer
 * has no time estimate yet. They also report progress from asynchronous file writes and manage the
 * pause list. Main.main.pauseList is the store for pauses; the owner-drawn listPauses is rebuilt
 * from it in order, and each row's Tag holds the layer index. The third column acts as a delete
 * button, whose hover state lives in selectedItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.IO;
using System.Resources;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.ES20;
using PolygonX.model;
using PolygonX.Properties;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;
using GL = OpenTK.Graphics.OpenGL.GL;

namespace PolygonX.view
{
	public partial class GCodeEditor : UserControl
	{
		/// <summary>
		/// Returns the editor's own lines list rather than a new list, so a caller that changes it
		/// changes the editor content.
		/// </summary>
		public List<GCodeShort> getContentArray()
		{
			return lines;
		}

		/// <summary>
		/// Enables or disables the main window's save button together with this control's save,
		/// queue and task-name controls; disabling also clears the typed task name.
		/// </summary>
		public void SetButtonsState(bool enabled)
		{
			Main.main.saveButton.Enabled = enabled;
			buttonSave.Enabled = enabled;
			buttonAddQueue.Enabled = enabled;
			taskNameLabel.Enabled = enabled;
			taskNameControl.Enabled = enabled;

			if (!enabled) {
				taskNameControl.TextString = string.Empty;
			}
		}

		#region Drag&Drop
		/// <summary>
		/// Only file drops are accepted, as a copy; any other data shows the no-drop cursor.
		/// </summary>
		private void ParamsTree_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == true) {
				e.Effect = DragDropEffects.Copy; // Разрешаем этот DragDrop
			}
			else {
				e.Effect = DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// Every dropped path is checked by extension and matching ones are loaded one by one.
		/// Because the try wraps the whole loop, an exception from one file skips the remaining
		/// files and shows its message.
		/// </summary>
		private void ParamsTree_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) // если данные в буфере обмена действительно представляют файлы
			{
				string[] files = ((string[])e.Data.GetData(DataFormats.FileDrop)); // получение файлов, а после открытие их как file
				try {
					foreach (string file in files) {
						// Holds the whole lower-cased path, not just the extension, so
						// "Part.GCODE" becomes "part.gcode" and matches the ".gcode" test; files
						// with other endings are skipped without notice.
						string extensionInLow = file.ToLower();

						if (extensionInLow.EndsWith(".gcode") || 
							extensionInLow.EndsWith(".plgx") || 
							extensionInLow.EndsWith(".plg") || 
							extensionInLow.EndsWith(".g") || 
							extensionInLow.EndsWith(".gco")) {
							Main.main.LoadGCodeOrSTL(file, null);
						}
					}
				}
				catch (Exception ex) {
					MessageBox.Show(ex.Message);
				}
			}
		}
		
		#endregion

		/// <summary>
		/// Expands the first tree node when the tree has any nodes.
		/// </summary>
		private void RepetierEditor_Load(object sender, EventArgs e)
		{
			if (ParamsTree.Nodes.Count > 0)
				ParamsTree.Nodes[0].Expand();
		}

		private void sliderShowFirstLayer_ValueChanged(object sender, EventArgs e)
		{
		}

		private void sliderShowMaxLayer_ValueChanged(object sender, EventArgs e)
		{
		}

		private void button1_MouseEnter(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.verhnie_navedenie;
		}

		private void button1_MouseLeave(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.verhnie_normal;
		}


		private void button1_EnabledChanged(object sender, EventArgs e)
		{
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Stores the current ShowMode in currentLayerVisualMode and ShowMaxLayer in
		/// currentModeVisualMode, then switches to mode 0 with every layer up to MaxLayer shown.
		/// </summary>
		private void taskButton_Click(object sender, EventArgs e)
		{
			currentLayerVisualMode = ShowMode;
			currentModeVisualMode = ShowMaxLayer;

			ShowMode = 0;
			ShowMaxLayer = MaxLayer;
		}

		/// <summary>
		/// Restores the values saved by taskButton_Click; if either field is -1 the view is left as
		/// it is.
		/// </summary>
		private void visualButton_Click(object sender, EventArgs e)
		{
			if ((currentLayerVisualMode != -1) && (currentModeVisualMode != -1)) {
				ShowMode = currentLayerVisualMode;
				ShowMaxLayer = currentModeVisualMode;
			}
		}

		private void taskRecMaterialsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// A checked box means the recommended-materials section is expanded.
			Collapsed = !taskRecMaterialsCheckBox.Checked;
		}

		/// <summary>
		/// Progress callback from an asynchronous write: e is either the Success or Failure
		/// constant, which ends the write, or a progress value passed on to the navigation panel.
		/// </summary>
		private void Fw_FileSaveAsyncProgress(object sender, int e)
		{
			FileWriteAsyncClass file = sender as FileWriteAsyncClass;

			//Если всё ок, показываем стандартный месседж
			if ((e == FileWriteAsyncClass.Success) || (e == FileWriteAsyncClass.Failure)) {
				// On both outcomes the writer leaves the delayed-delete list, its source file is
				// deleted, and its progress entry is hidden by UUID.
				Main.main.DelayedDeleteTaskList.Remove(file);

				file.DeleteSourceFile();

				Main.main.navigationPanel.HideInfoText(
					NavigationMode.nmTask,
					ProgressID.PLG_FILE_WRITE,
					file.UUID);

				if (e == FileWriteAsyncClass.Success) 
				{
					// A rewrite of an existing file adds no tree node and shows no message.
					if (!file.Rewriting) 
					{
						FileInfo info = new FileInfo(file.FileName);
						
						((LidorSystems.IntegralUI.ControlBase)Main.main.netControl.ncPolygonTasks.treeNetTaskQueue).SuspendUpdate();

						Main.InsertFileNameToTreeListView(
							Main.main.netControl.ncPolygonTasks.treeNetTaskQueue,
							info,
							file.UserTaskName);

						((LidorSystems.IntegralUI.ControlBase)Main.main.netControl.ncPolygonTasks.treeNetTaskQueue).ResumeUpdate();

						// Notifies that a new queue node exists for the written file's full path.
						Main.SendQueueNodeChangerMessage(
							QueueNodeChangerMode.qncmNewNode,
							info.FullName,
							0, 0, 0, 0);

						// Falls back to Main.main.TaskName when the writer has an empty user task
						// name.
						MessageBox.Show(
							String.Format(
								Trans.T("MB_QUEUE_FILE_SAVE_OK"),
								(file.UserTaskName != string.Empty ? file.UserTaskName : Main.main.TaskName)),
								Trans.T("MB_INFORMATION_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk);
					}
				}
				else {
					MessageBox.Show(
						Trans.T("MB_FILE_SAVE_ERROR"),
						Trans.T("MB_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
			else {
				Main.main.navigationPanel.SetInfoProgress(NavigationMode.nmTask,
					e,
					ProgressID.PLG_FILE_WRITE,
					file.UUID);
			}
		}

		public void FillPauseList()
		{
			// Forces a row height of 25 pixels through a one-pixel-wide image list.
			SetHeight(listPauses, 25);

			listPauses.BeginUpdate();
			listPauses.Clear();
			listPauses.OwnerDraw = true;

			//Column #1
			System.Windows.Forms.ColumnHeader header_1 = new System.Windows.Forms.ColumnHeader();
			header_1.Width = 30;
			listPauses.Columns.Add(header_1);

			//Column #2
			System.Windows.Forms.ColumnHeader header_2 = new System.Windows.Forms.ColumnHeader();
			// The text column takes whatever width is left; for example, a width of 300 with a
			// 16-pixel close image and a 17-pixel scroll bar gives 300 - 30 - 16 - 17 = 237.
			header_2.Width = listPauses.Width - 30 - CloseImage.Width - SystemInformation.VerticalScrollBarWidth;
			listPauses.Columns.Add(header_2);

			//Column #3
			System.Windows.Forms.ColumnHeader header_3 = new System.Windows.Forms.ColumnHeader();
			header_3.Width = CloseImage.Width;
			listPauses.Columns.Add(header_3);

			//Column #4
			System.Windows.Forms.ColumnHeader header_4 = new System.Windows.Forms.ColumnHeader();
			header_4.Width = SystemInformation.VerticalScrollBarWidth;
			listPauses.Columns.Add(header_4);//<-Обновление размера списка пауз вынесено из метода,т.к. панель может не отображаться на старте программы.

			// Items.Count + 1 is read before each Add, so the rows are numbered 1, 2, 3… in
			// pauseList order.
			foreach (uint index in Main.main.pauseList) {
				ListViewItem item = new ListViewItem(new string[] {
					"", 
					String.Format(
					Trans.T("MSG_EDITOR_VISUAL_PAUSE"), 
					listPauses.Items.Count + 1, index), 
					" "
				});

				item.Tag = index;
				listPauses.Items.Add(item);
			}
			listPauses.EndUpdate();
		}

		/// <summary>
		/// The chained assignment sets the slider to the numeric value and then gives the editor's
		/// ShowMaxLayer the same integer.
		/// </summary>
		private void numericShowMaxLayer_ValueChanged(object sender, EventArgs e)
		{
			Main.main.editor.ShowMaxLayer = 
			Main.main.slider.Value = (int)numericShowMaxLayer.Value;
		}

		private void buttonSave_MouseEnter(object sender, EventArgs e)
		{
			(sender as ButtonWithCustomAlignmentClass).BackgroundImage = Resources.ButtonAddHovered;
		}

		private void buttonSave_MouseLeave(object sender, EventArgs e)
		{
			(sender as ButtonWithCustomAlignmentClass).BackgroundImage = Resources.ButtonAddOn;
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// Copies the recommended-parameter choices into taskParams before saving; they are in
			// use only when the section is not collapsed.
			taskParams.UseRecParams = !Collapsed;
			taskParams.RecFil1 = Main.main.filament_list.GetFilament(filament1Combo.Text);
			taskParams.RecFil2 = Main.main.filament_list.GetFilament(filament2Combo.Text);
			taskParams.RecSpeed = printSpeedCombo.SelectedIndex;

			// For a series-2 printer with no time estimate, the estimate thread is suspended while
			// the warning dialog is open. Saving happens only on Yes, and it then cancels the
			// estimate. The thread is resumed afterwards if the field is still non-null.
			if ((Utils.IsSeries2(TaskTime.TaskParams.PrinterType)) && 
				(TaskTime.TaskParams.TimeEstimate == null)) {
				

				if (timeEstimateThread != null) timeEstimateThread.Suspend();
				
				if (MessageBox.Show(
					Trans.T("MB_NOT_ESTIMATED_TIME"), 
					Trans.T("MB_WARNING_CAPTION"),
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Warning) == DialogResult.Yes) {

					Main.main.saveButton_Click(null, null);
					CancelTimeEstimateCount();
				}

				if (timeEstimateThread != null) timeEstimateThread.Resume();
			}
			else {
				Main.main.saveButton_Click(null, null);
			}
		}

		private void buttonAddQueue_MouseEnter(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.ButtonSliceHovered;
		}

		private void buttonAddQueue_MouseLeave(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.ButtonSliceOn;
		}

		/// <summary>
		/// Same confirmation flow as buttonSave_Click, but it adds the task to the database and
		/// does not fill taskParams.
		/// </summary>
		private void buttonAddQueue_Click(object sender, EventArgs e)
		{
			if ((Utils.IsSeries2(TaskTime.TaskParams.PrinterType)) && 
				(TaskTime.TaskParams.TimeEstimate == null)) {

				if (timeEstimateThread != null) 
					timeEstimateThread.Suspend();

				if (MessageBox.Show( 
					Trans.T("MB_NOT_ESTIMATED_TIME"), 
					Trans.T("MB_WARNING_CAPTION"),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning) == DialogResult.Yes) {

					AddTaskToDB();
					CancelTimeEstimateCount();
				}

				if (timeEstimateThread != null) 
					timeEstimateThread.Resume();
			}
			else {
				AddTaskToDB();
			}
		}

		private void SetHeight(ListView listView, int height)
		{
			ImageList objImageList = new ImageList();
			objImageList.ImageSize = new Size(1, height);
			listView.SmallImageList = objImageList;
		}

		/// <summary>
		/// Adds the layer shown in numericShowMaxLayer as a pause. The limit and duplicate checks
		/// come first; then pauseList is sorted and the list rebuilt, and the new pause's row is
		/// selected and scrolled into view.
		/// </summary>
		private void setPauseButton_Click(object sender, EventArgs e)
		{
			if (listPauses.Items.Count >= Utils.PausesLimitNumber) {
				MessageBox.Show(
					Trans.T("MB_EDITOR_VISUAL_PAUSES_LIMIT"),
					Trans.T("MB_INFORMATION_CAPTION"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);

				return;
			}

			if (SearchLayerIndexInList((uint)numericShowMaxLayer.Value) == true) {
				MessageBox.Show(
					Trans.T("MB_EDITOR_VISUAL_PAUSE_EXIST"),
					Trans.T("MB_INFORMATION_CAPTION"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				
				return;
			}

			Main.main.pauseList.Add((uint)numericShowMaxLayer.Value);
			// Sorting keeps pauseList ascending, so row positions in listPauses match pauseList
			// indexes, which listPauses_MouseDown relies on for RemoveAt.
			Main.main.pauseList.Sort();

			listPauses.BeginUpdate();
			listPauses.Items.Clear();
			
			foreach (uint index in Main.main.pauseList) {
				ListViewItem item = new ListViewItem(new string[] {
					"", 
					String.Format(
					Trans.T("MSG_EDITOR_VISUAL_PAUSE"), 
					listPauses.Items.Count + 1, index), 
					" "
				});

				item.Tag = index;

				if (index == (uint)numericShowMaxLayer.Value) {
					item.Selected = true;
					item.EnsureVisible();
				}

				listPauses.Items.Add(item);
			}

			listPauses.EndUpdate();
		}

		private void listPauses_DrawItem(object sender,
							DrawListViewItemEventArgs e)
		{
			// Owner drawing paints the background and, for a selected row, a fixed grey fill over
			// the row's bounds.
			e.DrawBackground();

			if (e.Item.Selected) {
				e.Graphics.FillRectangle(new SolidBrush(
					Color.FromArgb(200, 199, 207)), e.Item.Bounds);
			}
		}

		private void listPauses_DrawSubItem(object sender,
							DrawListViewSubItemEventArgs e)
		{
			// Column 1 draws the pause text with the shared string format sf; column 2 draws the
			// close image.
			if (e.ColumnIndex == 1) {
				using (SolidBrush highBrush =
					   new SolidBrush(SystemColors.ControlText)) {
					e.Graphics.DrawString(e.SubItem.Text,
						e.Item.Font,
						highBrush,
						e.Bounds,
						sf);
				}
			}

			if (e.ColumnIndex == 2) {
				// Centres the image in the cell; a cell at left 250 with width 20 and a 16-pixel
				// image gives x = 250 + 10 - 8 = 252.
				Rectangle graphicLoc =
   new Rectangle(e.Bounds.Left + (e.Bounds.Width / 2) - (CloseImage.Width / 2),
		e.Bounds.Top + (e.Bounds.Height / 2) - (CloseImage.Height / 2),
		CloseImage.Width,
		CloseImage.Height);
				// The row under the mouse's close cell, tracked in selectedItem, gets the active
				// close image.
				if (e.Item != selectedItem) {
					e.Graphics.DrawImageUnscaled(CloseImage, graphicLoc);
				}
				else {
					e.Graphics.DrawImageUnscaled(ActiveCloseImage, graphicLoc);
				}
			}
		}

		/// <summary>
		/// Scans the row Tags for the layer. Because the result is sectionIndex &gt; 0, a match on
		/// layer 0 leaves sectionIndex at 0 and returns false.
		/// </summary>
		private bool SearchLayerIndexInList(uint layerIndex)
		{
			int sectionIndex = -1;

			if (listPauses.Items.Count > 0) {
				foreach (ListViewItem item in listPauses.Items) {
					if (layerIndex == (uint)item.Tag) {
						sectionIndex = (int)layerIndex;
						break;
					}
				}
			}

			return sectionIndex > 0;
		}

		private void listPauses_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listPauses.SelectedItems.Count > 0) {
				ListViewItem item = listPauses.SelectedItems[0];
				// Moves the numeric control to the selected pause layer; its ValueChanged handler
				// then updates the slider and editor.
				numericShowMaxLayer.Value = (uint)item.Tag;
			}
		}

		private void listPauses_MouseDown(object sender, MouseEventArgs e)
		{
			/* Запомнить где нажал, и если подходит, заменить */
			ListViewHitTestInfo info = listPauses.HitTest(e.X, e.Y);

			if (info.Item == null) {
				return;
			}

			int itemIndex = info.Item.Index;
			// IndexOf gives the clicked sub-item's column; only column 2, the close icon, removes
			// a pause.
			int colIndex = info.Item.SubItems.IndexOf(info.SubItem);

			if (colIndex == 2) {
				// The row index is used directly as the pauseList index, which holds because rows
				// are always built from pauseList in order.
				Main.main.pauseList.RemoveAt(itemIndex);

				listPauses.BeginUpdate();
				listPauses.Items.Clear();

				foreach (uint index in Main.main.pauseList) {
					ListViewItem item = new ListViewItem(new string[] {
						"", 
						String.Format(
						   Trans.T("MSG_EDITOR_VISUAL_PAUSE"), 
						   listPauses.Items.Count + 1, index), 
						   " "
					});

					item.Tag = index;

					listPauses.Items.Add(item);
				}
				listPauses.EndUpdate();

				if (listPauses.Items.Count > 0) {
					// Selects the row above the deleted one, or the new first row; deleting row
					// index 2 selects index 1, deleting index 0 selects index 0.
					if (itemIndex > 0) 
						itemIndex--;

					listPauses.Items[itemIndex].Selected = true;
					listPauses.Items[itemIndex].EnsureVisible();
				}
			}
		}

		private void listPauses_MouseMove(object sender, MouseEventArgs e)
		{
			/* Ищем предидущие закрашенные */
			int hotSubItem = -1;
			ListViewItem hotItem = listPauses.GetItemAt(e.X, e.Y);
			
			if (hotItem != null) {
				// Scans the sub-items from last to first to find the column under the cursor.
				for (int i = hotItem.SubItems.Count - 1; i >= 0; i--) {
					if (hotItem.SubItems[i].Bounds.Contains(e.Location)) {
						hotSubItem = i;
						break;
					}
				}

				// Only hovering the close column sets selectedItem; the list is refreshed only
				// when the hovered row actually changes, so mouse moves within one cell cause no
				// redraw.
				if (hotSubItem == 2) {
					if (selectedItem != hotItem) {
						selectedItem = hotItem;
						listPauses.Refresh();
					}
				}
				else {
					if (selectedItem != null) {
						selectedItem = null;
						listPauses.Refresh();
					}
				}
			}
			else {
				if (selectedItem != null) {
					selectedItem = null;
					listPauses.Refresh();
				}
			}
		}

		private void listPauses_MouseLeave(object sender, EventArgs e)
		{
			// Clears the close-icon highlight when the mouse leaves the list.
			if (selectedItem != null) {
				selectedItem = null;
				listPauses.Refresh();
			}
		}

		private void showMode_CheckedChanged(object sender, EventArgs e)
		{
			// Maps the check box to mode 1 when checked and 0 otherwise.
			Main.main.editor.ShowMode = Convert.ToInt32(showMode.Checked);
		}

		#region Button Images
		/// <summary>
		/// Shows the off or on image to match the enabled state.
		/// </summary>
		private void buttonAddQueue_EnabledChanged(object sender, EventArgs e)
		{
			if (!(sender as Button).Enabled) {
				(sender as Button).BackgroundImage = Resources.ButtonSliceOff;
			}
			else {
				(sender as Button).BackgroundImage = Resources.ButtonSliceOn;
			}
		}

		private void setPauseButton_EnabledChanged(object sender, EventArgs e)
		{
			if (!(sender as Button).Enabled) {
				(sender as Button).BackgroundImage = Resources.ButtonPauseOff;
			}
			else {
				(sender as Button).BackgroundImage = Resources.ButtonPauseOn;
			}
		}

		private void setPauseButton_MouseEnter(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.ButtonPauseHovered;
		}

		private void setPauseButton_MouseLeave(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.ButtonPauseOn;
		}

		private void buttonSave_EnabledChanged(object sender, EventArgs e)
		{
			if (!(sender as Button).Enabled) {
				(sender as Button).BackgroundImage = Resources.ButtonAddOff;
			}
			else {
				(sender as Button).BackgroundImage = Resources.ButtonAddOn;
			}
		}
		#endregion

		private void listPauses_Resize(object sender, EventArgs e)
		{
			// When the control is wider than its client area, the fourth column, sized to the
			// scroll bar width, is removed. Once the widths match again and only three columns
			// remain, it is added back.
			if (listPauses.Width > listPauses.ClientSize.Width) {
				if (listPauses.Columns.Count == 4) {
					listPauses.Columns.RemoveAt(3);
				}
			}
			else {
				if (listPauses.Width == listPauses.ClientSize.Width) {
					if (listPauses.Columns.Count == 3) {
						System.Windows.Forms.ColumnHeader header_4 = new System.Windows.Forms.ColumnHeader();
						header_4.Width = SystemInformation.VerticalScrollBarWidth;
						listPauses.Columns.Add(header_4);
					}
				}
			}
		}
	}
}
