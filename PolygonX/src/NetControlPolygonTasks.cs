/*
 * Shows the local task queue as a tree of jobs and print lists, and turns mouse, keyboard and
 * drag-and-drop input into edits of that tree. When the pointer rests on a tagged cell, mainTimer
 * is started; its tick opens a ToolTip that Tt_Popup sizes and Tt_Draw paints. A click on column 0
 * of an already chosen row starts DoubleClickTimer, which begins a rename unless a double click
 * stops it and opens the file instead. Deletes, moves, copies, renames and new files each change
 * the tree and then report through Main.SendQueueNodeChangerMessage. Dropped files are copied into
 * Main.main.tasksPath asynchronously, and their rows appear only when Fw_FileSaveAsyncProgress
 * reports success.
 */
namespace PolygonX.view
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using LidorSystems.IntegralUI;
    using LidorSystems.IntegralUI.Lists;
    using LidorSystems.IntegralUI.Lists.Collections;
    using LidorSystems.IntegralUI.Lists.Style;
    using LidorSystems.IntegralUI.Style;
    using PolygonX.Properties;
    using PolygonX.view.utils;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// A UserControl built around treeNetTaskQueue; the fields below hold hover, tooltip, rename
    /// and drag state that several event handlers share, so each handler has to leave them
    /// consistent for the others.
    /// </summary>
    public class NetControlPolygonTasks : UserControl
    {
        /// <summary>
        /// Class-style accessors from user32, used only by Tt_Popup to read and clear the
        /// drop-shadow bit of the tooltip's window class.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetClassLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        public static extern int SetClassLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Index passed to GetClassLong and SetClassLong to address the window class style.
        /// </summary>
        public const int GCL_STYLE = -26;
        /// <summary>
        /// Class style bit for the drop shadow, cleared in Tt_Popup with a mask. Because it is a
        /// class style, clearing it affects every window of that class, not only the current
        /// tooltip.
        /// </summary>
        public const int CS_DROPSHADOW = 0x20000;

        /// <summary>
        /// True only between MouseEnter and MouseLeave of the tree; MouseMove does nothing while it
        /// is false.
        /// </summary>
        private bool inTreeList = false;
        /// <summary>
        /// Arms the rename: while it is false, MouseClick only records a first click on a new row;
        /// once it is true, a click on column 0 starts DoubleClickTimer. BeforeSelect sets it from
        /// whether a mouse button is down, expand, collapse and deletions set it true, and
        /// DoubleClickTimer_Tick clears it.
        /// </summary>
        private bool canNameEdit = false;
        /// <summary>
        /// Remembers whether column 0 has already been narrowed for the vertical scroll bar, so the
        /// width changes once when the bar appears and once when it goes.
        /// </summary>
        private bool scrollBarVisible = false;
        /// <summary>
        /// Row that DoubleClickTimer_Tick will put into edit mode; MouseDoubleClick clears it when
        /// it cancels the pending rename.
        /// </summary>
        private TreeListViewNode SelectedNode = null;
        /// <summary>
        /// Delete-cross cell that currently shows the highlighted image; each path that leaves the
        /// cross puts the normal image back and clears this.
        /// </summary>
        private TreeListViewSubItem imageSubItem = null;
        /// <summary>
        /// Cell the pointer rests on whose Tag holds tooltip text; mainTimer_Tick, Tt_Popup and
        /// Tt_Draw all read the FileQueueNodeParams of its parent row.
        /// </summary>
        private TreeListViewSubItem selectedSubItem = null;
        /// <summary>
        /// Tooltip position in tree client coordinates, computed in MouseMove; Tt_Popup converts it
        /// to screen coordinates to capture the background.
        /// </summary>
        private Point toolTipLocation = new Point(0, 0);
        private string toolTipText = String.Empty;
        /// <summary>
        /// Current tooltip, built anew on each mainTimer tick and disposed and set to null when the
        /// pointer moves to another cell, leaves the tree, or the selection changes.
        /// </summary>
        private ToolTip tt = null;
        private bool nodeCollectionChanged = false;
        /// <summary>
        /// Set after a row expands or collapses, so the click that toggled it does not also start a
        /// rename; the next click on column 0 that would start one resets it instead.
        /// </summary>
        private bool skipMouseClickEvent = false;


        /// <summary>
        /// Screen pixels captured under the owner-drawn tooltip in Tt_Popup and handed to
        /// Utils.CoolToolTipDraw in Tt_Draw.
        /// </summary>
        private Bitmap transparentToolTipBackground = null;

        public NetControlPolygonTasks()
        {
            this.InitializeComponent();

            // A rename click only takes effect after one system double-click interval, so a real
            // double click can stop the timer first in MouseDoubleClick and open the file instead.
            this.DoubleClickTimer.Interval = SystemInformation.DoubleClickTime;

            // Replaces the designer texts with localized ones.
            this.translate();
        }

        /// <summary>
        /// Assumes that every job and list item has its date, size, printer type and nozzle rows as
        /// its first four children, in that order; a row shows its label and the Value of its
        /// second cell, as the narrow second column can't. Recurses into every level, and each
        /// call pairs its own SuspendUpdate and ResumeUpdate.
        /// </summary>
        public void TryToTranslate(TreeListViewNodeCollection nodes)
        {
            this.treeNetTaskQueue.SuspendUpdate();
            foreach (TreeListViewNode node in nodes)
            {
                if (node.Tag != null)
                {
                    FileQueueNodeParams nodeParams = node.Tag as FileQueueNodeParams;
                    if (nodeParams.NodeType == FileQueueNodeType.PrintListItemNode ||
                        nodeParams.NodeType == FileQueueNodeType.TaskFileNode)
                    {
                        // The label becomes the localized caption, a colon and the value, e.g. the
                        // size row reads the size caption followed by ": " and whatever Value its
                        // second cell holds.
                        node.Nodes[0].SubItems[0].Text = String.Format("{0}: {1}", Trans.T("NODE_TEXT_DATETIME"), node.Nodes[0].SubItems[1].Value);
                        node.Nodes[1].SubItems[0].Text = String.Format("{0}: {1}", Trans.T("NODE_TEXT_SIZE"), node.Nodes[1].SubItems[1].Value);
                        node.Nodes[2].SubItems[0].Text = String.Format("{0}: {1}", Trans.T("NODE_TEXT_PRINTER_TYPE"), node.Nodes[2].SubItems[1].Value);
                        node.Nodes[3].SubItems[0].Text = String.Format("{0}: {1}", Trans.T("NODE_TEXT_NOZZLES"), node.Nodes[3].SubItems[1].Value);
                    }
                }
                // The recursion also reaches the items under a list node, so their four rows are
                // relabelled the same way.
                if (node.Nodes.Count > 0) this.TryToTranslate(node.Nodes);
            }
            this.treeNetTaskQueue.ResumeUpdate();
        }
        public void translate()
        {
            // Only the header label, the context-menu command and the save dialog title are set
            // here; row texts are relabelled by TryToTranslate.
            this.tasksBaseLabel.Text = Trans.T("L_TASKS_BASE_HEADER");
            this.printListCreateToolStripMenuItem.Text = Trans.T("CMTS_PRINTLIST_CREATE");

            this.saveJobDialog.Title = Trans.T("L_SAVE_G_CODE");
        }

        private void mainTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the tick stops the timer, so each hover shows at most one tooltip until
            // MouseMove restarts the timer for another cell.
            this.mainTimer.Stop();

            FileQueueNodeParams nodeParams = this.selectedSubItem.Parent.Tag as FileQueueNodeParams;
            // A tooltip appears for a row that is not a list and has an icon, which gets the
            // owner-drawn card. Otherwise it appears only for a cell past column 0, or for a name
            // wider than its visible text area, e.g. 300 pixels of text in a 250-pixel rectangle.
            if ((nodeParams.NodeType != FileQueueNodeType.PrintListNode && nodeParams.TaskParams.Icon != null) ||
                (this.selectedSubItem.Index > 0 || this.selectedSubItem.TextRect.Width < this.selectedSubItem.TextSize.Width))
            {
                this.tt = new ToolTip();
                // OwnerDraw is true only in the icon case, so Tt_Draw paints the card there, and
                // the plain case keeps the system-drawn tooltip showing toolTipText.
                this.tt.OwnerDraw = nodeParams.NodeType != FileQueueNodeType.PrintListNode && nodeParams.TaskParams.Icon != null;
                this.tt.Popup += Tt_Popup;
                this.tt.Draw += Tt_Draw;
                // Shown at toolTipLocation relative to the tree, the same point that MouseMove
                // chose and that Tt_Popup captures from.
                this.tt.Show(this.toolTipText, this.treeNetTaskQueue, this.toolTipLocation);
            }
        }

        /// <summary>
        /// Rewrites QueueOrder_v2.plqo (the order file Main reads first) from scratch, because FileMode.Create truncates it. Only root
        /// nodes are written, in tree order. A list is written as "PPL|file|name|listGuid|",
        /// followed by one "PPLI|file|name|listGuid|copies" line per item. A plain job is written
        /// as "file|name". For example, list L holding two items gives one PPL line and then two
        /// PPLI lines that all carry L's Guid. Detail rows under a list are skipped by the NodeType
        /// check.
        /// </summary>
        public void SaveFilesQueue()
        {
            // The tasks folder is created first so that File.Open below does not fail on a missing
            // directory.
            if (!Directory.Exists(Main.main.tasksPath)) Directory.CreateDirectory(Main.main.tasksPath);
            using (FileStream fs = File.Open(Path.Combine(Main.main.tasksPath, "QueueOrder_v2.plqo"), FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    foreach (TreeListViewNode node in this.treeNetTaskQueue.Nodes)
                    {
                        // Root tags are read as FileQueueNodeParams; a root whose type is neither
                        // of the two below writes no line.
                        FileQueueNodeParams fqnp = node.Tag as FileQueueNodeParams;
                        switch (fqnp.NodeType)
                        {
                            case FileQueueNodeType.PrintListNode:
                                {
                                    sw.WriteLine("PPL|" + fqnp.FileName + '|' + fqnp.TaskName + '|' + fqnp.TaskParams.Guid + '|');
                                    foreach (TreeListViewNode n in node.Nodes)
                                    {
                                        FileQueueNodeParams f = n.Tag as FileQueueNodeParams;
                                        // Only PrintListItemNode children are written; any other
                                        // child row under the list is skipped.
                                        if (f.NodeType == FileQueueNodeType.PrintListItemNode)
                                        {
                                            // The last field is the item's copy count, so an item
                                            // with 3 copies gives a line ending in "|3".
                                            sw.WriteLine("PPLI|" + f.FileName + '|' + f.TaskName + '|' + fqnp.TaskParams.Guid + '|' + f.TaskCopiesCount.ToString());
                                        }
                                    }
                                }
                                break;
                            case FileQueueNodeType.TaskFileNode:
                                {
                                    // A plain job line has just two fields, with no Guid and no
                                    // copy count.
                                    sw.WriteLine(fqnp.FileName + '|' + fqnp.TaskName);
                                }
                                break;
                        }
                    }
                }
            }
        }

        private void Tt_Popup(object sender, PopupEventArgs e)
        {
            FileQueueNodeParams fqnp = this.selectedSubItem.Parent.Tag as FileQueueNodeParams;
            // Only the owner-drawn card is handled here; a plain tooltip keeps the size ToolTip
            // chose, and no screen capture is made for it.
            if (fqnp.NodeType != FileQueueNodeType.PrintListNode && fqnp.TaskParams.Icon != null)
            {
                // UserType 0 takes the user height and 1 and 2 the common height; any other value
                // leaves ToolTipSize as ToolTip computed it.
                switch (fqnp.TaskParams.UserType)
                {
                    case 0://IssueUser
                        e.ToolTipSize = new Size(Utils.AdvToolTipWidth, Utils.AdvToolTipHeightUser);
                        break;
                    case 1://IssueCentral
                        e.ToolTipSize = new Size(Utils.AdvToolTipWidth, Utils.AdvToolTipHeight);
                        break;
                    case 2://IssueCall
                        e.ToolTipSize = new Size(Utils.AdvToolTipWidth, Utils.AdvToolTipHeight);
                        break;
                }

                // The capture is taken before the tooltip window appears, so it holds what lies
                // under it, and Tt_Draw uses it as the card background. A new bitmap is made on
                // every popup.
                this.transparentToolTipBackground = new Bitmap(e.ToolTipSize.Width, e.ToolTipSize.Height);
                using (Graphics gTooltip = Graphics.FromImage(this.transparentToolTipBackground))
                    gTooltip.CopyFromScreen(this.treeNetTaskQueue.PointToScreen(this.toolTipLocation), new Point(0, 0), e.ToolTipSize);

                // Mono's ToolTip has no such handle and no user32: the shadow stays there.
                if (Main.IsMono)
                    return;

                // ToolTip exposes its window handle only through a non-public Handle property, so
                // the handle is read by reflection.
                IntPtr handle = (IntPtr)typeof(ToolTip).GetProperty("Handle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this.tt);

                int classLong = GetClassLong(handle, GCL_STYLE);
                // The style is written back only when the bit is set, so a class that already
                // lacks the shadow is left alone.
                if ((classLong & CS_DROPSHADOW) == CS_DROPSHADOW)
                {
                    classLong &= ~CS_DROPSHADOW;
                    SetClassLong(handle, GCL_STYLE, classLong);
                }
            }
        }

        private void Tt_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Reads the same row as Tt_Popup, so the size set there and the content drawn here
            // describe one task.
            ShortTaskParamsClass stpp = (this.selectedSubItem.Parent.Tag as FileQueueNodeParams).TaskParams;

            Utils.CoolToolTipDraw(e, stpp, this.transparentToolTipBackground);
        }

        private void DoubleClickTimer_Tick(object sender, EventArgs e)
        {
            // Disarms the rename before editing, so the next click on another row starts the
            // two-click cycle again.
            this.canNameEdit = false;
            this.DoubleClickTimer.Stop();
            // Reaching this tick means no double click arrived within the system interval after
            // the rename click.
            this.SelectedNode.BeginEdit();
        }
        private void treeNetTaskQueue_MouseEnter(object sender, EventArgs e)
        {
            this.inTreeList = true;
        }
        private void treeNetTaskQueue_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the tree cancels any pending tooltip, disposes the one shown and restores
            // the cross image, so no hover state outlives the pointer's stay in the control.
            this.inTreeList = false;
            this.mainTimer.Stop();
            if (this.tt != null)
            {
                this.tt.Dispose();
                this.tt = null;
            }
            this.selectedSubItem = null;
            if (this.imageSubItem != null)
            {
                this.imageSubItem.Image = Resources._28_Menu_krestik;
                this.imageSubItem = null;
            }
        }
        private void treeNetTaskQueue_MouseMove(object sender, MouseEventArgs e)
        {
            // Ignores moves reported outside the Enter and Leave window.
            if (!this.inTreeList) return;

            TreeListViewNode node = this.treeNetTaskQueue.GetNodeAt(e.Location);
            if (node != null)
            {
                TreeListViewSubItem subItem = this.treeNetTaskQueue.GetSubItem(node, e.Location);
                if (subItem != null)
                {
                    // Column index 2 is the delete column; its cross image is a 14 by 14 target at
                    // the left edge of the cell.
                    if (subItem.Index == 2)
                    {
                        // A different cross was highlighted, so it is reset before this one is
                        // tested.
                        if (this.imageSubItem != null && this.imageSubItem != subItem)
                        {
                            this.imageSubItem.Image = Resources._28_Menu_krestik;
                            this.imageSubItem = null;
                        }

                        int width = 14, height = 14;
                        int x = subItem.Bounds.X;
                        // Vertically centred: a cell at Y 40 with height 24 gives y = 40 + (24 -
                        // 14) / 2 = 45, so the target covers pixel rows 45 to 58.
                        int y = subItem.Bounds.Y + (subItem.Bounds.Height - height) / 2;
                        Rectangle r = new Rectangle(x, y, width, height);

                        if (r.Contains(e.Location))
                        {
                            // The image is swapped only when the pointer enters the cross, not on
                            // every move over the same cross.
                            if (this.imageSubItem != subItem)
                            {
                                subItem.Image = Resources._28_Menu_krestik_select1;
                                this.imageSubItem = subItem;
                            }
                        }
                        else
                        {
                            if (this.imageSubItem != null)
                            {
                                // Here imageSubItem can only be this cell, because a different one
                                // was cleared above, so resetting subItem resets the highlighted
                                // one.
                                subItem.Image = Resources._28_Menu_krestik;
                                this.imageSubItem = null;
                            }
                        }
                    }
                    else
                    {
                        if (this.imageSubItem != null)
                        {
                            this.imageSubItem.Image = Resources._28_Menu_krestik;
                            this.imageSubItem = null;
                        }
                    }

                    // A cell's Tag carries its tooltip text; moving onto a cell without one ends
                    // the hover.
                    if (subItem.Tag != null)
                    {
                        // Moving within the same cell keeps the running timer, so the 500 ms delay
                        // counts from entering the cell.
                        if (this.selectedSubItem != subItem)
                        {
                            this.mainTimer.Stop();

                            if (this.tt != null)
                            {
                                this.tt.Dispose();
                                this.tt = null;
                            }

                            this.selectedSubItem = subItem;

                            this.toolTipText = subItem.Tag.ToString();

                            FileQueueNodeParams fqnp = this.selectedSubItem.Parent.Tag as FileQueueNodeParams;

                            if (fqnp.TaskParams.Icon != null)
                            {
                                // For the card, its height decides whether it fits below the row;
                                // UserType values follow the same mapping as in Tt_Popup.
                                int heightAdvToolTip = 0;
                                switch (fqnp.TaskParams.UserType)
                                {
                                    case 0://IssueUser
                                        heightAdvToolTip = Utils.AdvToolTipHeightUser;
                                        break;
                                    case 1://IssueCentral
                                        heightAdvToolTip = Utils.AdvToolTipHeight;
                                        break;
                                    case 2://IssueCall
                                        heightAdvToolTip = Utils.AdvToolTipHeight;
                                        break;
                                }

                                // A card that would run past the bottom of the tree goes above the
                                // row instead. E.g. a row ending at 600 with a 120-pixel card in a
                                // 643-pixel tree gives 720 > 643, so the card starts at the row's
                                // top minus 120.
                                if (node.Bounds.Bottom + heightAdvToolTip > this.treeNetTaskQueue.Bounds.Height)
                                    this.toolTipLocation = new Point(node.Bounds.Left, node.Bounds.Top - heightAdvToolTip);
                                else
                                    this.toolTipLocation = new Point(node.Bounds.Left, node.Bounds.Bottom);
                            }
                            else
                            {
                                // Plain tooltips go just below the row.
                                this.toolTipLocation = new Point(node.Bounds.Left, node.Bounds.Bottom);
                            }

                            // mainTimer_Tick shows the tooltip after the 500 ms interval set in
                            // the designer, unless the pointer leaves this cell first.
                            this.mainTimer.Start();
                        }
                    }
                    else
                    {
                        // Untagged cell: same cleanup as leaving the tree, except that the cross
                        // image is handled above.
                        this.mainTimer.Stop();

                        if (this.tt != null)
                        {
                            this.tt.Dispose();
                            this.tt = null;
                        }
                        this.selectedSubItem = null;
                    }
                }
                else
                {
                    // No cell under the pointer: cancel the pending tooltip and drop the one
                    // shown.
                    this.mainTimer.Stop();
                    if (this.tt != null)
                    {
                        this.tt.Dispose();
                        this.tt = null;
                    }
                    this.selectedSubItem = null;
                }
            }
            else
            {
                // No row under the pointer: same cleanup as for no cell.
                this.mainTimer.Stop();
                if (this.tt != null)
                {
                    this.tt.Dispose();
                    this.tt = null;
                }
                this.selectedSubItem = null;
            }
        }
        private void treeNetTaskQueue_ScrollBarVisibilityChanged(object sender, EventArgs e)
        {
            TreeListView listView = sender as TreeListView;
            listView.SuspendUpdate();
            // The event fires both when the bar is shown and when it is hidden; the flag keeps the
            // two adjustments paired. With a 17-pixel scroll bar, column 0 goes from 263 to 246
            // when the bar appears and back to 263 when it goes.
            if (!this.scrollBarVisible && listView.IsVScrollVisible())
            {
                this.scrollBarVisible = true;
                TreeListViewColumn c1 = listView.Columns[0];
                c1.Width = c1.Width - SystemInformation.VerticalScrollBarWidth;
            }
            else if (this.scrollBarVisible && !listView.IsVScrollVisible())
            {
                this.scrollBarVisible = false;
                TreeListViewColumn c1 = listView.Columns[0];
                c1.Width = c1.Width + SystemInformation.VerticalScrollBarWidth;
            }
            listView.ResumeUpdate();
        }
        private void treeNetTaskQueue_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click on empty space opens the menu with the print-list command; a right
            // click on a row does nothing here.
            if (e.Button == MouseButtons.Right)
            {
                TreeListViewNode nodeNull = this.treeNetTaskQueue.GetNodeAt(e.Location);
                if (nodeNull == null) this.contextMenuPrintList.Show(this.treeNetTaskQueue, e.Location);
            }

            if (e.Button != MouseButtons.Left) return;

            // BeforeExpand and BeforeCollapse switch dragging off, and the next left click turns
            // it back on.
            if (!this.treeNetTaskQueue.AllowDrag) this.treeNetTaskQueue.AllowDrag = true;

            TreeListViewNode node = this.treeNetTaskQueue.GetNodeAt(e.Location);
            if (node != null)
            {
                TreeListViewSubItem subItem = this.treeNetTaskQueue.GetSubItem(node, e.Location);
                if (subItem != null)
                {
                    // The rename logic applies to columns 0 and 1 of tagged rows.
                    if (node.Tag != null && subItem.Index < 2)
                    {
                        // A click on a row that is not the chosen one, while rename is disarmed,
                        // only records that row and arms rename. Otherwise a click on column 0
                        // starts DoubleClickTimer.
                        if (!this.canNameEdit && this.SelectedNode != node)
                        {
                            this.canNameEdit = true;
                            this.SelectedNode = node;
                        }
                        else
                        {
                            if (subItem.Index == 0)
                            {
                                // The click right after an expand or collapse consumes the flag
                                // instead of starting a rename.
                                if (!this.skipMouseClickEvent)
                                {
                                    this.SelectedNode = node;
                                    this.DoubleClickTimer.Start();
                                }
                                else this.skipMouseClickEvent = false;
                            }
                        }
                    }

                    if (subItem.Index == 2)
                    {
                        int width = 14, height = 14;
                        int x = subItem.Bounds.X;
                        int y = subItem.Bounds.Y + (subItem.Bounds.Height - height) / 2;
                        Rectangle imageRect = new Rectangle(x, y, width, height);
                        // Same 14 by 14 target as in MouseMove; clicks elsewhere in the delete
                        // column do nothing.
                        if (imageRect.Contains(e.Location))
                        {
                            FileQueueNodeParams fqnp = node.Tag as FileQueueNodeParams;
                            if (fqnp.NodeType == FileQueueNodeType.PrintListNode)
                            {
                                DialogResult result = DialogResult.Yes;
                                // An empty list is removed without asking.
                                if (node.Nodes.Count > 0)
                                {
                                    result = MessageBox.Show(Trans.T("MB_DELETE_PRINTLIST_FROM_QUEUE"),
                                        Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                }
                                if (result == DialogResult.Yes)
                                {
                                    int index = node.Index;
                                    int selIndex = node.Index;
                                    int level = node.Level;
                                    int parentIndex = node.Parent.Index;
                                    this.treeNetTaskQueue.Nodes.RemoveAt(index);
                                    // selIndex becomes index - 1 whenever index + 1 exceeds the
                                    // new last index. With 3 roots, removing index 0 selects the
                                    // new index 0, removing index 1 selects index 0 and removing
                                    // index 2 selects index 1.
                                    if (index + 1 > this.treeNetTaskQueue.Nodes.Count - 1)
                                        selIndex = index - 1;
                                    if (selIndex >= 0)
                                    {
                                        this.treeNetTaskQueue.Nodes[selIndex].Selected = true;
                                        this.canNameEdit = true;
                                    }

                                    try
                                    {
                                        // The removed node still holds its items; the file of each
                                        // item is deleted only when Utils.GetTaskCopyFileName
                                        // returns null for what is left of the tree.
                                        foreach (TreeListViewNode n in node.Nodes)
                                        {
                                            FileQueueNodeParams f = n.Tag as FileQueueNodeParams;
                                            if (Utils.GetTaskCopyFileName(f.TaskParams, this.treeNetTaskQueue.Nodes) == null)
                                            {
                                                string fileName = Path.Combine(Main.main.tasksPath, f.FileName);
                                                File.Delete(fileName);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        //ignored
                                    }
                                    finally
                                    {
                                        // The finally block sends the delete notice even when a
                                        // file deletion threw, so listeners learn of the removed
                                        // row either way.
                                        Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmDeleteNode, null, index, 0, parentIndex, level);
                                    }
                                }
                            }
                            else
                            {
                                // Jobs and list items are always confirmed, unlike an empty list.
                                DialogResult result = MessageBox.Show(Trans.T("MB_DELETE_TASK_FROM_QUEUE"),
                                    Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result == DialogResult.Yes)
                                {
                                    int index = node.Index;
                                    int selIndex = node.Index;
                                    int level = node.Level;
                                    int parentIndex = node.Parent.Index;
                                    // A root job is removed from the root collection; a list item
                                    // is removed from its list, which is found among the roots by
                                    // the parent's index.
                                    if (fqnp.NodeType == FileQueueNodeType.TaskFileNode)
                                    {
                                        this.treeNetTaskQueue.Nodes.RemoveAt(index);
                                        if (index + 1 > this.treeNetTaskQueue.Nodes.Count - 1)
                                            selIndex = index - 1;
                                        if (selIndex >= 0)
                                        {
                                            this.treeNetTaskQueue.Nodes[selIndex].Selected = true;
                                            this.canNameEdit = true;
                                        }
                                    }
                                    else
                                    {
                                        TreeListViewNode parentNode = this.treeNetTaskQueue.Nodes[node.Parent.Index];
                                        parentNode.Nodes.RemoveAt(index);
                                        // Same index rule inside the list; when the list becomes
                                        // empty, the list row itself is selected.
                                        if (index + 1 > parentNode.Nodes.Count - 1)
                                            selIndex = index - 1;
                                        if (selIndex >= 0) parentNode.Nodes[selIndex].Selected = true;
                                        else parentNode.Selected = true;
                                        this.canNameEdit = true;
                                    }

                                    try
                                    {
                                        // The task's file is deleted only when
                                        // Utils.GetTaskCopyFileName returns null for what is left
                                        // of the tree.
                                        if (Utils.GetTaskCopyFileName(fqnp.TaskParams, this.treeNetTaskQueue.Nodes) == null)
                                        {
                                            string fileName = Path.Combine(Main.main.tasksPath, fqnp.FileName);
                                            File.Delete(fileName);
                                        }
                                    }
                                    catch
                                    {
                                        //ignored
                                    }
                                    finally
                                    {
                                        Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmDeleteNode, null, index, 0, parentIndex, level);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        private void treeNetTaskQueue_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Only left-button drags start, and the dragged node itself is the data object that
            // DragEnter and DragDrop look for by type.
            this.treeNetTaskQueue.DoDragDrop(e.Item, DragDropEffects.All);
        }
        private void treeNetTaskQueue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            TreeListViewNode node = this.treeNetTaskQueue.GetNodeAt(e.Location);
            if (node != null && node.Tag != null)
            {
                // A double click cancels the rename queued by the single click before it.
                this.DoubleClickTimer.Stop();
                this.SelectedNode = null;

                FileQueueNodeParams fqnp = node.Tag as FileQueueNodeParams;

                // List rows have no file, so double-clicking them does nothing further.
                if (fqnp.NodeType != FileQueueNodeType.PrintListNode)
                {
                    // A job or item whose file no longer exists is removed from its parent and
                    // reported as deleted instead of being opened.
                    if (!File.Exists(Path.Combine(Main.main.tasksPath, fqnp.FileName)))
                    {
                        MessageBox.Show(Trans.T("MB_DELETED_TASK_FROM_QUEUE_ERROR"), Trans.T("MB_INFORMATION_CAPTION"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        int index = node.Index;
                        int level = node.Level;
                        int parentIndex = node.Parent.Index;
                        node.Parent.Nodes.RemoveAt(index);
                        Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmDeleteNode, null, index, 0, parentIndex, level);
                    }
                    else
                    {
                        // Opened with the task name plus the stored file's extension as display
                        // name, e.g. task Bracket stored as a .plgx file is shown as Bracket.plgx.
                        Main.main.LoadGCodeOrSTL(Path.Combine(Main.main.tasksPath, fqnp.FileName), fqnp.TaskName + Path.GetExtension(fqnp.FileName));
                    }
                }
            }
        }
        /// <summary>
        /// False while a drag is over the tree, so BeforeExpand refuses to expand the rows the drag
        /// passes; DragDrop and DragLeave set it back to true.
        /// </summary>
        private bool canExpand = true;
        private void treeNetTaskQueue_DragDrop(object sender, DragEventArgs e)
        {
            this.canExpand = true;

            // Despite its name, this holds the drop point in tree client coordinates.
            Point screenPoint = this.treeNetTaskQueue.PointToClient(new Point(e.X, e.Y));
            // Nodes dragged inside the queue are moved or copied.
            if (e.Data.GetDataPresent(typeof(TreeListViewNode)))
            {
                int toPos = -1;
                int selPos = -1;
                int parentIndex = -1;
                int parentLevel = -1;

                TreeListViewNode node = (TreeListViewNode)e.Data.GetData(typeof(TreeListViewNode));
                TreeListViewNode targetNode = this.treeNetTaskQueue.GetNodeAt(screenPoint);
                // DragEnter chooses Move when Ctrl is held; a move reorders the node within its
                // own parent.
                if (e.Effect == DragDropEffects.Move)
                {
                    this.treeNetTaskQueue.SuspendUpdate();
                    selPos = node.Index;
                    parentIndex = node.Parent.Index;
                    parentLevel = node.Level;
                    // Dropped on empty space, a root node moves to the end and a list item stays
                    // where it is.
                    if (targetNode == null)
                    {
                        if (node.Level == 0)
                        {
                            node.Remove();
                            toPos = this.treeNetTaskQueue.Nodes.Add(node);
                        }
                    }
                    else
                    {
                        // Only same-level moves change the tree; a root dropped on an item, or an
                        // item dropped on a root, moves nothing but is still reported.
                        if ((node.Level == 0 && targetNode.Level == 0) ||
                            (node.Level == 1 && targetNode.Level == 1))
                        {
                            TreeListViewNode parentNode = node.Parent;
                            // The target row only supplies a position and the node stays under its
                            // own parent, so an item dropped on another list's item lands in its
                            // own list. Positions are clamped to the last index, e.g. 6 becomes 3
                            // in a list of 4.
                            int position = this.treeNetTaskQueue.GetDropPos(targetNode, screenPoint);
                            if (position >= 0)
                            {
                                position = Math.Min(position, parentNode.Nodes.Count - 1);
                                toPos = position;
                                node.Remove();
                                parentNode.Nodes.Insert(position, node);
                            }
                            else
                            {
                                // Without a drop position, the target's own index is used, with
                                // the same clamp.
                                int position2 = Math.Min(targetNode.Index, parentNode.Nodes.Count - 1);
                                toPos = position2;
                                node.Remove();
                                parentNode.Nodes.Insert(position2, node);
                            }
                        }
                    }
                    node.Selected = true;
                    this.treeNetTaskQueue.ResumeUpdate();

                    // selPos is the old index and toPos the new one, or -1 when nothing moved.
                    Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmRearrangeNode, null, selPos, toPos, parentIndex, parentLevel);
                }
                else if (e.Effect == DragDropEffects.Copy)
                {
                    // fqnpT stays null for a drop on empty space.
                    FileQueueNodeParams fqnpN = node.Tag as FileQueueNodeParams;
                    FileQueueNodeParams fqnpT = targetNode == null ? null : targetNode.Tag as FileQueueNodeParams;
                    // A list item dropped on empty space or on a root job is copied out as a root
                    // job.
                    if ((targetNode == null && fqnpN.NodeType == FileQueueNodeType.PrintListItemNode) ||
                        (targetNode != null && fqnpT.NodeType == FileQueueNodeType.TaskFileNode && fqnpN.NodeType == FileQueueNodeType.PrintListItemNode))
                    {
                        // If a root row for that task already exists, it is selected and the user
                        // is told, instead of a second row being added.
                        TreeListViewNode rootNode = Utils.GetRootTaskCopyFileName(fqnpN.TaskParams, this.treeNetTaskQueue.Nodes);
                        if (rootNode != null)
                        {
                            rootNode.Selected = true;
                            MessageBox.Show(String.Format(Trans.T("MB_QUEUE_ITEM_EXIST"), (rootNode.Tag as FileQueueNodeParams).TaskName),
                                Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            this.treeNetTaskQueue.SuspendUpdate();
                            FileInfo fi = new FileInfo(Path.Combine(Main.main.tasksPath, fqnpN.FileName));
                            // A new root job pointing at the same stored file and keeping the
                            // item's task name.
                            Main.InsertFileNameToTreeListView(treeNetTaskQueue, fi, fqnpN.TaskName);
                            this.treeNetTaskQueue.ResumeUpdate();
                        }
                    }
                    else if (targetNode != null)
                    {
                        // Any other copy onto a row goes to Main.PrintListItemAdd with a fresh
                        // Guid.
                        this.treeNetTaskQueue.SuspendUpdate();
                        Guid taskGuid = Guid.NewGuid();
                        Main.PrintListItemAdd(this.treeNetTaskQueue, node, targetNode, taskGuid);
                        this.treeNetTaskQueue.ResumeUpdate();
                        // For two root jobs, the code selects the last root row and starts
                        // renaming it, which relies on PrintListItemAdd having appended the new
                        // row there.
                        if (fqnpN.NodeType == FileQueueNodeType.TaskFileNode && fqnpT.NodeType == FileQueueNodeType.TaskFileNode &&
                            node.Level == 0 && targetNode.Level == 0)
                        {
                            targetNode.Selected = false;
                            node.Selected = false;
                            this.treeNetTaskQueue.Nodes[this.treeNetTaskQueue.Nodes.Count - 1].Selected = true;
                            this.treeNetTaskQueue.Nodes[this.treeNetTaskQueue.Nodes.Count - 1].BeginEdit();
                        }
                    }
                    // Every copy drop, including one refused as a duplicate, ends with a broadcast
                    // of the basic queue list.
                    List<String> basePrintListInfo = Main.GetQueueListBasic();
                    Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmPrintListOperation, CommonUtil.GetString(basePrintListInfo), 0, 0, 0, 0);
                }
            }
            // Files dropped from outside are copied into the tasks folder.
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (String s in files)
                {
                    string fileName = s.ToLower();
                    // Only .plg, .plgx and .gcode files are taken, in any letter case since the
                    // name is lower-cased first; other files are skipped without a message.
                    if (fileName.EndsWith(".plg") || fileName.EndsWith(".plgx") || fileName.EndsWith(".gcode"))
                    {
                        if (!Directory.Exists(Main.main.tasksPath)) Directory.CreateDirectory(Main.main.tasksPath);
                        //Проверка на наличие необходимого свободного места
                        if (File.Exists(s))
                        {
                            FileInfo fi1 = new FileInfo(s);
                            string pathRoot = Path.GetPathRoot(Main.main.tasksPath);
                            // Requires the file's size plus a 10 MiB margin to be free on the
                            // drive holding the tasks folder, so a 50 MiB file needs at least 60
                            // MiB free.
                            long intLimiteSize = (long)10 * 1024 * 1024;
                            long intFileSize = fi1.Length; //bytes
                            long intFreeSpace = Main.GetTotalFreeSpace(pathRoot);
                            if (intFreeSpace < (intFileSize + intLimiteSize))
                            {
                                MessageBox.Show(Trans.T("MB_NO_FREE_SPACE_ON_DISK2"), Trans.T("MB_SAVE_ERROR_CAPTION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // return leaves the whole handler, so files later in the same drop
                                // are not processed.
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(Trans.T("MB_NO_FILE_ON_DISK"), Trans.T("MB_ERROR_CAPTION"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        //Проверка на наличие гуид по зер
                        bool taskExist = false;
                        // Duplicates are found by task Guid; a file whose parameters cannot be
                        // read, or whose Guid is empty, is copied without this check.
                        ShortTaskParamsClass stpp = Main.GetGCodeParams(s);
                        if (stpp != null)
                        {
                            if (stpp.Guid != Guid.Empty)
                            {
                                TreeListViewNode ln = Utils.GetTaskCopyFileName(stpp, this.treeNetTaskQueue.Nodes);
                                if (ln != null)
                                {
                                    taskExist = true;
                                    ln.Selected = true;
                                    FileQueueNodeParams fqnp = ln.Tag as FileQueueNodeParams;
                                    // A match inside a list expands that list so the selected item
                                    // is visible.
                                    if (fqnp.NodeType == FileQueueNodeType.PrintListItemNode) ln.Parent.Expand();
                                    MessageBox.Show(String.Format(Trans.T("MB_QUEUE_ITEM_EXIST"), fqnp.TaskName),
                                        Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }

                        if (!taskExist)
                        {
                            string tFileName = Path.Combine(Main.main.tasksPath, Path.GetFileName(s));
                            // Name clashes get a counter: if part.plgx exists the copy is tried as
                            // part (1).plgx, then part (2).plgx, until a free name is found.
                            int count = 1;
                            while (File.Exists(tFileName)) tFileName = Path.Combine(Main.main.tasksPath, String.Format("{0} ({1}){2}",
                                Path.GetFileNameWithoutExtension(s), count++, Path.GetExtension(s)));

                            // The copy runs asynchronously, and the row is added only when
                            // Fw_FileSaveAsyncProgress reports success.
                            FileWriteAsyncClass fw = new FileWriteAsyncClass(tFileName, s, false, null, null, null, false, null);
                            // The writer stays in DelayedDeleteTaskList until the progress handler
                            // removes it on completion or failure.
                            Main.main.DelayedDeleteTaskList.Add(fw);
                            fw.FileSaveAsyncProgress += Fw_FileSaveAsyncProgress;
                            // The info label is keyed by the writer's UUID, so later progress and
                            // hide calls reach the same entry.
                            Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmTask, String.Format(Trans.T("INFO_FILE_WRITING"), Path.GetFileName(tFileName)),
                                ProgressID.PLG_FILE_WRITE, fw.UUID);
                            fw.StartFileWriteAsync();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// FileWriteAsyncClass.Success means the write finished and Failure that it failed. Any
        /// other value is progress shown in the navigation panel. A node is added only for a
        /// finished write that is not a rewrite.
        /// </summary>
        private void Fw_FileSaveAsyncProgress(object sender, int e)
        {
            FileWriteAsyncClass fw = sender as FileWriteAsyncClass;
            if (e == FileWriteAsyncClass.Success || e == FileWriteAsyncClass.Failure)
            {
                // Completion and failure both end the job: it leaves DelayedDeleteTaskList,
                // DeleteSourceFile is called and the info text is hidden.
                Main.main.DelayedDeleteTaskList.Remove(fw);
                fw.DeleteSourceFile();
                Main.main.navigationPanel.HideInfoText(NavigationMode.nmTask, ProgressID.PLG_FILE_WRITE, fw.UUID);
                if (e == FileWriteAsyncClass.Success)
                {
                    if (!fw.Rewriting)
                    {
                        FileInfo fi = new FileInfo(fw.FileName);
                        this.treeNetTaskQueue.SuspendUpdate();
                        // The new row is inserted with an empty task name.
                        Main.InsertFileNameToTreeListView(this.treeNetTaskQueue, fi, "");
                        this.treeNetTaskQueue.ResumeUpdate();

                        // Reports the new file by its full path.
                        Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmNewNode, fi.FullName, 0, 0, 0, 0);
                    }
                }
                else
                {
                    MessageBox.Show(Trans.T("MB_FILE_SAVE_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Any other value is forwarded to the panel as progress for this writer's UUID.
                Main.main.navigationPanel.SetInfoProgress(NavigationMode.nmTask, e, ProgressID.PLG_FILE_WRITE, fw.UUID);
            }
        }

        private void treeNetTaskQueue_BeforeExpand(object sender, ObjectCancelEventArgs e)
        {
            // Blocks expansion during a drag; expanding also arms rename and disables dragging
            // until the next left click.
            e.Cancel = !this.canExpand;
            this.canNameEdit = true;
            this.treeNetTaskQueue.AllowDrag = false;
        }
        private void treeNetTaskQueue_DragEnter(object sender, DragEventArgs e)
        {
            // A drag entering the tree disables expansion until it drops or leaves.
            this.canExpand = false;
            if (e.Data.GetDataPresent(typeof(TreeListViewNode)))
            {
                // In DragEventArgs.KeyState, bit 8 is the Ctrl key (Mono's X11 drag passes 0, so
                // ModifierKeys is read too). Holding Ctrl reorders nodes when Move is allowed. A
                // plain drag of a node copies it into a list or out to the root.
                if (((e.KeyState & 8) == 8 || (ModifierKeys & Keys.Control) == Keys.Control) && (e.AllowedEffect &  DragDropEffects.Move) == DragDropEffects.Move)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // External files are always copied, never moved.
                e.Effect = DragDropEffects.Copy;
            }
        }
        private void treeNetTaskQueue_DragLeave(object sender, EventArgs e)
        {
            this.canExpand = true;
        }
        private void treeNetTaskQueue_BeforeSelect(object sender, ObjectCancelEventArgs e)
        {
            // A selection made with no mouse button down, such as by keyboard or code, arms
            // rename; a mouse selection disarms it, so MouseClick sees a first click.
            if (MouseButtons == 0)
            {
                this.canNameEdit = true;
            }
            else
            {
                this.canNameEdit = false;
            }
        }
        private void treeNetTaskQueue_BeforeCollapse(object sender, ObjectCancelEventArgs e)
        {
            this.canNameEdit = true;
            this.treeNetTaskQueue.AllowDrag = false;
        }
        private void treeNetTaskQueue_AfterLabelEdit(object sender, ObjectEditEventArgs e)
        {
            if (e.Object != null)
            {
                string newValue = e.Label;
                // The base print list's localized name is reserved, so the edit is cancelled and
                // the old text stays.
                if (newValue == Trans.T("CMBX_BASE_PRINTLIST"))
                {
                    e.Cancel = true;
                    MessageBox.Show(Trans.T("MB_PRINTLIST_BASELIST_NAME"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                TreeListViewSubItem subItem = e.Object as TreeListViewSubItem;
                TreeListViewNode node = subItem.Parent;
                FileQueueNodeParams fqnp = node.Tag as FileQueueNodeParams;
                // The name is stored in three places: the params, the visible text and the Tag
                // that MouseMove turns into tooltip text.
                fqnp.TaskName = newValue;
                subItem.Text = newValue;
                subItem.Tag = newValue;
                // Reported with index, parent index and level so listeners can locate the row.
                Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmRenameNode, newValue, node.Index, 0, node.Parent.Index, node.Level);
            }
        }

        private void printListCreateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each new list gets a fresh Guid as its key.
            Guid printListKey = Guid.NewGuid();
            TreeListViewNode printListNode = Main.CreateEmptyPrintList(this.treeNetTaskQueue, printListKey);

            List<String> basePrintListInfo = Main.GetQueueListBasic();
            // Same broadcast as after a copy drop.
            Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmPrintListOperation, CommonUtil.GetString(basePrintListInfo), 0, 0, 0, 0);
        }

        private void treeNetTaskQueue_ItemSelectionChanged(object sender, ObjectEventArgs e)
        {
            // Any selection change hides the tooltip; MouseMove builds a new one only after the
            // pointer reaches another tagged cell.
            if ((this.tt != null))
            {
                this.tt.Dispose();
                this.tt = null;
            }
        }
        private void treeNetTaskQueue_NodeAdded(object sender, ObjectEventArgs e)
        {
        }
        private void treeNetTaskQueue_NodeRemoved(object sender, ObjectEventArgs e)
        {
        }
        private void treeNetTaskQueue_AfterCollapse(object sender, ObjectEventArgs e)
        {
            // Consumed by the next qualifying click in MouseClick.
            this.skipMouseClickEvent = true;
        }
        private void treeNetTaskQueue_AfterExpand(object sender, ObjectEventArgs e)
        {
            this.skipMouseClickEvent = true;
        }

        public void SelectAll()
        {
            // Selects only root rows; list items keep their state.
            foreach (TreeListViewNode node in this.treeNetTaskQueue.Nodes) node.Selected = true;
        }
        public bool RemoveTasks()
        {
            // Nothing is removed and false is returned when no row is selected or the selected row
            // is being renamed.
            if (this.treeNetTaskQueue.SelectedNodes.Count == 0 || this.treeNetTaskQueue.SelectedNode.IsEditing) return false;
            // Walks the selection from last to first, confirming each row separately; a declined
            // row is skipped and the loop goes on. Unlike the click path, no replacement row is
            // selected.
            for (int i = this.treeNetTaskQueue.SelectedNodes.Count - 1; i >= 0; i--)
            {
                TreeListViewNode node = this.treeNetTaskQueue.SelectedNodes[i];

                FileQueueNodeParams fqnp = node.Tag as FileQueueNodeParams;
                if (fqnp.NodeType == FileQueueNodeType.PrintListNode)
                {
                    DialogResult result = DialogResult.Yes;
                    if (node.Nodes.Count > 0)
                    {
                        result = MessageBox.Show(Trans.T("MB_DELETE_PRINTLIST_FROM_QUEUE"),
                            Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    if (result == DialogResult.Yes)
                    {
                        int index = node.Index;
                        int level = node.Level;
                        int parentIndex = node.Parent.Index;
                        // Removed from the roots, after which its items' files are deleted under
                        // the same rule as in MouseClick.
                        this.treeNetTaskQueue.Nodes.RemoveAt(index);
                        
                        try
                        {
                            foreach (TreeListViewNode n in node.Nodes)
                            {
                                FileQueueNodeParams f = n.Tag as FileQueueNodeParams;
                                if (Utils.GetTaskCopyFileName(f.TaskParams, this.treeNetTaskQueue.Nodes) == null)
                                {
                                    string fileName = Path.Combine(Main.main.tasksPath, f.FileName);
                                    File.Delete(fileName);
                                }
                            }
                        }
                        catch
                        {
                            //ignored
                        }
                        finally
                        {
                            Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmDeleteNode, null, index, 0, parentIndex, level);
                        }
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show(Trans.T("MB_DELETE_TASK_FROM_QUEUE"),
                        Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        int index = node.Index;
                        int level = node.Level;
                        int parentIndex = node.Parent.Index;

                        if (fqnp.NodeType == FileQueueNodeType.TaskFileNode)
                        {
                            this.treeNetTaskQueue.Nodes.RemoveAt(index);
                        }
                        else
                        {
                            TreeListViewNode parentNode = this.treeNetTaskQueue.Nodes[node.Parent.Index];
                            parentNode.Nodes.RemoveAt(index);
                        }

                        try
                        {
                            if (Utils.GetTaskCopyFileName(fqnp.TaskParams, this.treeNetTaskQueue.Nodes) == null)
                            {
                                string fileName = Path.Combine(Main.main.tasksPath, fqnp.FileName);
                                File.Delete(fileName);
                            }
                        }
                        catch
                        {
                            //ignored
                        }
                        finally
                        {
                            Main.SendQueueNodeChangerMessage(QueueNodeChangerMode.qncmDeleteNode, null, index, 0, parentIndex, level);
                        }
                    }
                }
            }
            // true means the removal pass ran, even if every prompt was declined.
            return true;
        }


        private void treeNetTaskQueue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Matches one character that is not a backslash, slash, colon, asterisk, question
            // mark, double quote, angle bracket or pipe; a keystroke that fails to match is
            // swallowed, so these characters cannot be typed into a name.
            String r = "[^\\\\/:*?\"<>|]";
            if (!Regex.IsMatch(e.KeyChar.ToString(), r)) e.Handled = true;
        }

        #region Keyboard conversion

        [DllImport("user32.dll")]
        private static extern bool GetKeyboardState(byte[] lpKeyState);
        [DllImport("user32.dll")]
        private static extern uint MapVirtualKey(uint uCode, uint uMapType);
        [DllImport("user32.dll")]
        private static extern IntPtr GetKeyboardLayout(uint idThread);
        [DllImport("user32.dll")]
        private static extern int ToUnicodeEx(uint wVirtKey, uint wScanCode, byte[] lpKeyState, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszBuff, [In] int cchBuff, [In] uint wFlags, [In] IntPtr dwhkl);

        /// <summary>
        /// Turns a key into the text it would type under the current thread's keyboard layout and
        /// the live modifier state. Returns an empty string when the keyboard state cannot be read
        /// or the key yields no character, e.g. an arrow key.
        /// </summary>
        public string KeyCodeToUnicode(Keys key)
        {
            byte[] keyboardState = new byte[256];
            bool keyboardStateStatus = GetKeyboardState(keyboardState);

            if (!keyboardStateStatus)
            {
                return "";
            }

            // Modifier bits are masked off here; Shift and the others take effect through
            // keyboardState instead.
            uint virtualKeyCode = (uint)(key & Keys.KeyCode);
            // Map type 0 converts a virtual-key code to a scan code.
            uint scanCode = MapVirtualKey(virtualKeyCode, 0);
            IntPtr inputLocaleIdentifier = GetKeyboardLayout(0);

            StringBuilder result = new StringBuilder();
            // At most 5 characters are requested, and the return value is not checked, so the
            // builder's content is the only result.
            ToUnicodeEx(virtualKeyCode, scanCode, keyboardState, result, 5, 0, inputLocaleIdentifier);

            return result.ToString();
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Under Mono there is no user32 to translate the key; KeyPress filters the characters.
            if (!Main.IsMono && this.treeNetTaskQueue.ContainsFocus )
            {
                string s_UnicodeKey = KeyCodeToUnicode(keyData);
                String r = "[^\\\\/:*?\"<>|]";
                // Blocks the key when it types one of the forbidden characters; keys that type
                // nothing pass on.
                if (!String.IsNullOrEmpty(s_UnicodeKey) && !Regex.IsMatch(s_UnicodeKey, r)) return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns the two timers and the context menu, all created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a header strip above the tree, and three tree columns of width 263, 5
        /// and 26, with column 0 holding the expand buttons. The tree has no header or footer and
        /// multi-row selection, mainTimer gets a 500 ms interval, and the timer, menu and tree
        /// handlers are wired to their events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            LidorSystems.IntegralUI.Style.BackgroundProcessStyle backgroundProcessStyle1 = new LidorSystems.IntegralUI.Style.BackgroundProcessStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape1 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Lists.Style.TreeListViewColorStyle treeListViewColorStyle1 = new LidorSystems.IntegralUI.Lists.Style.TreeListViewColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle listColumnFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape2 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn1 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetControlPolygonTasks));
            LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle listColumnFormatStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn2 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle listColumnFormatStyle3 = new LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn3 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle listColumnFormatStyle4 = new LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle listItemColorStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle listItemColorStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle();
            LidorSystems.IntegralUI.Lists.Style.TreeListViewFormatStyle treeListViewFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.TreeListViewFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape3 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape4 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle listItemColorStyle3 = new LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle listItemColorStyle4 = new LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle listItemColorStyle5 = new LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle listItemColorStyle6 = new LidorSystems.IntegralUI.Lists.Style.ListItemColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape5 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            this.saveJobDialog = new System.Windows.Forms.SaveFileDialog();
            this.DoubleClickTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuPrintList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printListCreateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basePanel = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.treeNetTaskQueue = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.topPanel = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.tasksBaseLabel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.contextMenuPrintList.SuspendLayout();
            this.basePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeNetTaskQueue)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // saveJobDialog
            // 
            this.saveJobDialog.DefaultExt = "plgx";
            this.saveJobDialog.Filter = "GCode|*.plgx|All files|*.*";
            this.saveJobDialog.Title = "Save G-Code";
            // 
            // DoubleClickTimer
            // 
            this.DoubleClickTimer.Tick += new System.EventHandler(this.DoubleClickTimer_Tick);
            // 
            // mainTimer
            // 
            this.mainTimer.Interval = 500;
            this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
            // 
            // contextMenuPrintList
            // 
            this.contextMenuPrintList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printListCreateToolStripMenuItem});
            this.contextMenuPrintList.Name = "contextMenuPrintList";
            this.contextMenuPrintList.Size = new System.Drawing.Size(153, 26);
            // 
            // printListCreateToolStripMenuItem
            // 
            this.printListCreateToolStripMenuItem.Name = "printListCreateToolStripMenuItem";
            this.printListCreateToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printListCreateToolStripMenuItem.Text = "PrintList create";
            this.printListCreateToolStripMenuItem.Click += new System.EventHandler(this.printListCreateToolStripMenuItem_Click);
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.treeNetTaskQueue);
            this.basePanel.Controls.Add(this.topPanel);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.DoubleBuffer = true;
            this.basePanel.IsMyBackgroundDraw = false;
            this.basePanel.LeftBottomImage = null;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.basePanel.RightBottomImage = null;
            this.basePanel.Size = new System.Drawing.Size(298, 695);
            this.basePanel.TabIndex = 1;
            // 
            // treeNetTaskQueue
            // 
            this.treeNetTaskQueue.AllowDrag = true;
            this.treeNetTaskQueue.AllowDrop = true;
            this.treeNetTaskQueue.AllowMouseHover = false;
            this.treeNetTaskQueue.AllowSubItemSelection = false;
            this.treeNetTaskQueue.ApplyFocusStyle = false;
            backgroundProcessStyle1.BorderCornerRadius = 1;
            borderCornerShape1.BottomLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape1.BottomRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape1.TopLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape1.TopRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            backgroundProcessStyle1.BorderCornerShape = borderCornerShape1;
            backgroundProcessStyle1.Padding = new System.Windows.Forms.Padding(0);
            this.treeNetTaskQueue.BackgroundProcessStyle = backgroundProcessStyle1;
            treeListViewColorStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            treeListViewColorStyle1.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Flat;
            treeListViewColorStyle1.FocusFrameColor = System.Drawing.Color.Transparent;
            treeListViewColorStyle1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.treeNetTaskQueue.ColorStyle = treeListViewColorStyle1;
            listColumnFormatStyle1.BorderCornerRadius = 1;
            borderCornerShape2.BottomLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape2.BottomRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape2.TopLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape2.TopRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            listColumnFormatStyle1.BorderCornerShape = borderCornerShape2;
            listColumnFormatStyle1.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.Solid;
            listColumnFormatStyle1.BorderVisibility = (LidorSystems.IntegralUI.Style.BorderVisibility)4;
            listColumnFormatStyle1.DataFormatInfo = new System.Globalization.CultureInfo("ru-RU");
            this.treeNetTaskQueue.ColumnFormatStyle = listColumnFormatStyle1;
            treeListViewColumn1.FooterRect = System.Drawing.RectangleF.Empty;
            treeListViewColumn1.FooterText = "Footer 1";
            listColumnFormatStyle2.DataFormatInfo = new System.Globalization.CultureInfo("ru-RU");
            listColumnFormatStyle2.FooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            listColumnFormatStyle2.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            treeListViewColumn1.FormatStyle = listColumnFormatStyle2;
            treeListViewColumn1.HeaderRect = System.Drawing.RectangleF.Empty;
            treeListViewColumn1.HeaderText = "Column 1";
            treeListViewColumn1.Width = 263;
            treeListViewColumn2.ContentControlVisibility = (LidorSystems.IntegralUI.Lists.ContentControlVisibility)3;
            treeListViewColumn2.ContentType = (LidorSystems.IntegralUI.Lists.ColumnContentType)3;
            treeListViewColumn2.FooterRect = System.Drawing.RectangleF.Empty;
            treeListViewColumn2.FooterText = "Footer 2";
            listColumnFormatStyle3.DataFormatInfo = new System.Globalization.CultureInfo("ru-RU");
            listColumnFormatStyle3.FooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            listColumnFormatStyle3.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            treeListViewColumn2.FormatStyle = listColumnFormatStyle3;
            treeListViewColumn2.HeaderRect = System.Drawing.RectangleF.Empty;
            treeListViewColumn2.HeaderText = "Column 2";
            treeListViewColumn2.Width = 5;
            treeListViewColumn3.ContentControlVisibility = (LidorSystems.IntegralUI.Lists.ContentControlVisibility)3;
            treeListViewColumn3.ContentType = (LidorSystems.IntegralUI.Lists.ColumnContentType)5;
            treeListViewColumn3.FooterRect = System.Drawing.RectangleF.Empty;
            treeListViewColumn3.FooterText = "Footer 3";
            listColumnFormatStyle4.DataFormatInfo = new System.Globalization.CultureInfo("ru-RU");
            listColumnFormatStyle4.FooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            listColumnFormatStyle4.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            treeListViewColumn3.FormatStyle = listColumnFormatStyle4;
            treeListViewColumn3.HeaderRect = System.Drawing.RectangleF.Empty;
            treeListViewColumn3.HeaderText = "Column 3";
            treeListViewColumn3.Width = 26;
            this.treeNetTaskQueue.Columns.AddRange(new object[] {
            treeListViewColumn1,
            treeListViewColumn2,
            treeListViewColumn3});
            // 
            // 
            // 
            this.treeNetTaskQueue.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeNetTaskQueue.ContentPanel.Location = new System.Drawing.Point(2, 2);
            this.treeNetTaskQueue.ContentPanel.Name = "";
            this.treeNetTaskQueue.ContentPanel.Size = new System.Drawing.Size(294, 639);
            this.treeNetTaskQueue.ContentPanel.TabIndex = 3;
            this.treeNetTaskQueue.ContentPanel.TabStop = false;
            this.treeNetTaskQueue.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeNetTaskQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeNetTaskQueue.DragDropMode = (LidorSystems.IntegralUI.DragDropMode)1;
            this.treeNetTaskQueue.ExpandingColumn = treeListViewColumn1;
            listItemColorStyle1.FocusFrameColor = System.Drawing.Color.Transparent;
            this.treeNetTaskQueue.FocusedNodeStyle = listItemColorStyle1;
            listItemColorStyle2.FocusFrameColor = System.Drawing.Color.Transparent;
            this.treeNetTaskQueue.FocusedSubItemStyle = listItemColorStyle2;
            this.treeNetTaskQueue.Footer = false;
            treeListViewFormatStyle1.BorderCornerRadius = 1;
            borderCornerShape3.BottomLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape3.BottomRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape3.TopLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape3.TopRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            treeListViewFormatStyle1.BorderCornerShape = borderCornerShape3;
            treeListViewFormatStyle1.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.Solid;
            treeListViewFormatStyle1.BorderVisibility = (LidorSystems.IntegralUI.Style.BorderVisibility)0;
            treeListViewFormatStyle1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            treeListViewFormatStyle1.Padding = new System.Windows.Forms.Padding(0);
            this.treeNetTaskQueue.FormatStyle = treeListViewFormatStyle1;
            this.treeNetTaskQueue.Header = false;
            this.treeNetTaskQueue.Location = new System.Drawing.Point(0, 52);
            this.treeNetTaskQueue.Name = "treeNetTaskQueue";
            listItemFormatStyle1.BorderCornerRadius = 1;
            borderCornerShape4.BottomLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape4.BottomRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape4.TopLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape4.TopRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            listItemFormatStyle1.BorderCornerShape = borderCornerShape4;
            listItemFormatStyle1.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.Solid;
            listItemFormatStyle1.BorderVisibility = (LidorSystems.IntegralUI.Style.BorderVisibility)0;
            listItemFormatStyle1.ContentSpacing = 0;
            listItemFormatStyle1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            listItemFormatStyle1.Padding = new System.Windows.Forms.Padding(0);
            this.treeNetTaskQueue.NodeFormatStyle = listItemFormatStyle1;
            this.treeNetTaskQueue.NodeSpacing = 0;
            listItemColorStyle3.FocusFrameColor = System.Drawing.Color.Transparent;
            this.treeNetTaskQueue.NormalNodeStyle = listItemColorStyle3;
            listItemColorStyle4.FocusFrameColor = System.Drawing.Color.Transparent;
            this.treeNetTaskQueue.NormalSubItemStyle = listItemColorStyle4;
            listItemColorStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(199)))), ((int)(((byte)(207)))));
            listItemColorStyle5.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Flat;
            listItemColorStyle5.FocusFrameColor = System.Drawing.Color.Transparent;
            this.treeNetTaskQueue.SelectedNodeStyle = listItemColorStyle5;
            listItemColorStyle6.FocusFrameColor = System.Drawing.Color.Transparent;
            this.treeNetTaskQueue.SelectedSubItemStyle = listItemColorStyle6;
            this.treeNetTaskQueue.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.treeNetTaskQueue.ShowDropMarker = false;
            this.treeNetTaskQueue.Size = new System.Drawing.Size(298, 643);
            listItemFormatStyle2.BorderCornerRadius = 1;
            borderCornerShape5.BottomLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape5.BottomRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape5.TopLeft = (LidorSystems.IntegralUI.Style.CornerShape)2;
            borderCornerShape5.TopRight = (LidorSystems.IntegralUI.Style.CornerShape)2;
            listItemFormatStyle2.BorderCornerShape = borderCornerShape5;
            listItemFormatStyle2.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.Solid;
            listItemFormatStyle2.BorderVisibility = (LidorSystems.IntegralUI.Style.BorderVisibility)0;
            listItemFormatStyle2.ContentSpacing = 0;
            listItemFormatStyle2.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            listItemFormatStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.treeNetTaskQueue.SubItemFormatStyle = listItemFormatStyle2;
            this.treeNetTaskQueue.TabIndex = 36;
            this.treeNetTaskQueue.Text = "treeListView1";
            this.treeNetTaskQueue.VisualStyle = (LidorSystems.IntegralUI.Style.VisualStyle)1;
            this.treeNetTaskQueue.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeNetTaskQueue_AfterCollapse);
            this.treeNetTaskQueue.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeNetTaskQueue_AfterExpand);
            this.treeNetTaskQueue.BeforeCollapse += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.treeNetTaskQueue_BeforeCollapse);
            this.treeNetTaskQueue.BeforeExpand += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.treeNetTaskQueue_BeforeExpand);
            this.treeNetTaskQueue.NodeAdded += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeNetTaskQueue_NodeAdded);
            this.treeNetTaskQueue.NodeRemoved += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeNetTaskQueue_NodeRemoved);
            this.treeNetTaskQueue.ItemSelectionChanged += new LidorSystems.IntegralUI.ObjectEventHandler(this.treeNetTaskQueue_ItemSelectionChanged);
            this.treeNetTaskQueue.AfterLabelEdit += new LidorSystems.IntegralUI.ObjectEditEventHandler(this.treeNetTaskQueue_AfterLabelEdit);
            this.treeNetTaskQueue.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.treeNetTaskQueue_BeforeSelect);
            this.treeNetTaskQueue.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeNetTaskQueue_ItemDrag);
            this.treeNetTaskQueue.ScrollBarVisibilityChanged += new System.EventHandler(this.treeNetTaskQueue_ScrollBarVisibilityChanged);
            this.treeNetTaskQueue.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeNetTaskQueue_DragDrop);
            this.treeNetTaskQueue.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeNetTaskQueue_DragEnter);
            this.treeNetTaskQueue.DragLeave += new System.EventHandler(this.treeNetTaskQueue_DragLeave);
            this.treeNetTaskQueue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeNetTaskQueue_KeyPress);
            this.treeNetTaskQueue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeNetTaskQueue_MouseClick);
            this.treeNetTaskQueue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeNetTaskQueue_MouseDoubleClick);
            this.treeNetTaskQueue.MouseEnter += new System.EventHandler(this.treeNetTaskQueue_MouseEnter);
            this.treeNetTaskQueue.MouseLeave += new System.EventHandler(this.treeNetTaskQueue_MouseLeave);
            this.treeNetTaskQueue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeNetTaskQueue_MouseMove);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.topPanel.Controls.Add(this.tasksBaseLabel);
            this.topPanel.Controls.Add(this.pictureBox2);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.DoubleBuffer = true;
            this.topPanel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.topPanel.IsMyBackgroundDraw = false;
            this.topPanel.LeftBottomImage = null;
            this.topPanel.Location = new System.Drawing.Point(0, 1);
            this.topPanel.Name = "topPanel";
            this.topPanel.RightBottomImage = null;
            this.topPanel.Size = new System.Drawing.Size(298, 51);
            this.topPanel.TabIndex = 43;
            // 
            // tasksBaseLabel
            // 
            this.tasksBaseLabel.AutoSize = true;
            this.tasksBaseLabel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.tasksBaseLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tasksBaseLabel.Location = new System.Drawing.Point(8, 14);
            this.tasksBaseLabel.Name = "tasksBaseLabel";
            this.tasksBaseLabel.Size = new System.Drawing.Size(117, 23);
            this.tasksBaseLabel.TabIndex = 74;
            this.tasksBaseLabel.Text = "База заданий";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox2.Image = global::PolygonX.Properties.Resources.menu_separator;
            this.pictureBox2.Location = new System.Drawing.Point(0, 50);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(298, 1);
            this.pictureBox2.TabIndex = 38;
            this.pictureBox2.TabStop = false;
            // 
            // NetControlPolygonTasks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.basePanel);
            this.Name = "NetControlPolygonTasks";
            this.Size = new System.Drawing.Size(298, 695);
            this.contextMenuPrintList.ResumeLayout(false);
            this.basePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeNetTaskQueue)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PolygonX.view.utils.PanelWithDoubleBuffer basePanel;
        /// <summary>
        /// Root rows are jobs and print lists, and list children are items; column 0 shows the
        /// name, column 1 holds the detail values and column 2 the delete cross.
        /// </summary>
        public LidorSystems.IntegralUI.Lists.TreeListView treeNetTaskQueue;
        public System.Windows.Forms.SaveFileDialog saveJobDialog;
        /// <summary>
        /// Its interval is set in the constructor to the system double-click time.
        /// </summary>
        private Timer DoubleClickTimer;
        /// <summary>
        /// The 500 ms hover delay before a tooltip.
        /// </summary>
        private Timer mainTimer;
        /// <summary>
        /// Shown on a right click over empty tree space.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuPrintList;
        private System.Windows.Forms.ToolStripMenuItem printListCreateToolStripMenuItem;
        private PolygonX.view.utils.PanelWithDoubleBuffer topPanel;
        public System.Windows.Forms.Label tasksBaseLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
