/*
 * Queues the editor's current G-code as a print task. AddTaskToDB first records the recommended
 * parameters from the form. It then checks that the source file exists and that its drive has
 * room, and looks for a matching item already in the network task queue. If there is none, it
 * copies the file under a unique name into the tasks folder through an asynchronous writer. The
 * other handlers filter keys typed into the task name, start or show a time estimate for Series2
 * printers, and forward a request to open the time-calculation form.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PolygonX.view.utils;
using PolygonX.model;
using PolygonX.view.VelraNixCommon;
using Slicer.Engine.TimeEstimate;
using Slicer.Engine.TimeEstimate.Types;
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;

namespace PolygonX.view {
    public partial class GCodeEditor : UserControl {
        public void AddTaskToDB() {
            // With no loaded lines nothing is recorded, checked or written.
            if (lines == null || lines.Count == 0)
                return;

            // Recommended parameters count as in use only while the panel is expanded.
            taskParams.UseRecParams = !Collapsed;
            taskParams.RecFil1 = Main.main.filament_list.GetFilament(filament1Combo.Text);
            taskParams.RecFil2 = Main.main.filament_list.GetFilament(filament2Combo.Text);

            // The selected index of the speed combo is stored, not a speed value.
            taskParams.RecSpeed = printSpeedCombo.SelectedIndex;

            if (!Directory.Exists(Main.main.tasksPath))
                Directory.CreateDirectory(Main.main.tasksPath);

            // A missing source file is reported and stops the method before any free-space check.
            if (File.Exists(Main.main.gCode_filename)) {
                FileInfo gCodeFileInfo = new FileInfo(Main.main.gCode_filename);
                string tasksDriveName = Path.GetPathRoot(Main.main.gCode_filename);
                long additionalSpace = 10 * 1024 * 1024; //10 Mb of free space reserved
                long fileLength = gCodeFileInfo.Length;
                // Free space is measured on the drive root of the source G-code file, not of the
                // tasks folder. For a 50 MB file, 52,428,800 + 10,485,760 = 62,914,560 bytes must
                // be free.
                long freeSpace = Main.GetTotalFreeSpace(tasksDriveName);
                if (freeSpace < fileLength + additionalSpace) {
                    MessageBox.Show(Trans.T("MB_NO_FREE_SPACE_ON_DISK2"),
                                    Trans.T("MB_SAVE_ERROR_CAPTION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
            } else {
                MessageBox.Show(Trans.T("MB_NO_FILE_ON_DISK"),
                                Trans.T("MB_ERROR_CAPTION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }


            bool queueItemExist = false;
            // The duplicate lookup runs only for the new parameter type with a non-empty Guid. Any
            // other task is always copied, even if an identical one is queued.
            if (taskParams.NewParamsType && taskParams.Guid != Guid.Empty) {
                // task with parameters - check if it exists in the queue

                TreeListViewNode queueItem = Utils.GetTaskCopyFileName(taskParams, Main.main.netControl.ncPolygonTasks.treeNetTaskQueue.Nodes);
                if (queueItem != null) {
                    queueItemExist = true;
                    queueItem.Selected = true;
                    FileQueueNodeParams node_params = queueItem.Tag as FileQueueNodeParams;
                    // Print-list items sit under a parent node, which is expanded so the selected
                    // item can be seen.
                    if (node_params.NodeType == FileQueueNodeType.PrintListItemNode) {
                        queueItem.Parent.Expand();
                    }

                    MessageBox.Show(string.Format(Trans.T("MB_QUEUE_ITEM_EXIST"), node_params.TaskName),
                                    Trans.T("MB_INFORMATION_CAPTION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }


            if (!queueItemExist) {
                string task_copy = Path.Combine(Main.main.tasksPath, Main.main.TaskName);
                int i = 1;
                // Adds a counter before the extension until the name is unused. If "part.gcode"
                // and "part (1).gcode" both exist, the copy becomes "part (2).gcode".
                while (File.Exists(task_copy)) {
                    task_copy = Path.Combine(Main.main.tasksPath, $"{Path.GetFileNameWithoutExtension(Main.main.TaskName)} ({i}){Path.GetExtension(Main.main.TaskName)}");
                    i++;
                }

                FileWriteAsyncClass fw = new FileWriteAsyncClass(task_copy, Main.main.gCode_filename, false, Main.main.editor.TaskTime, TaskParams, Main.main.pauseList, false, taskNameControl.TextString);
                // The writer is kept in DelayedDeleteTaskList, and its progress handler and info
                // label are set up before the write starts.
                Main.main.DelayedDeleteTaskList.Add(fw);
                fw.FileSaveAsyncProgress += new FileSaveAsyncEventHandler(Fw_FileSaveAsyncProgress);
                Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmTask,
                                                           string.Format(Trans.T("INFO_FILE_WRITING"), Path.GetFileName(task_copy)),
                                                           ProgressID.PLG_FILE_WRITE, fw.UUID);
                fw.StartFileWriteAsync();

                // The G-code is marked saved as soon as the write is started, not when it
                // completes.
                Main.main.GCodeSaved = true;
            }
        }

        private void taskNameControl_KeyPress(object sender, KeyPressEventArgs e) {
            // The pattern matches any character outside the set of backslash, slash, colon,
            // asterisk, question mark, quote, angle brackets and pipe. Only those characters fail
            // it and are swallowed.
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"[^\\/:*?\""<>|]")) {
                e.Handled = true;
            }
        }

        #region GCodeEstimateTimeControlEvents

        private void timeEstimatedControl_CalculateTimeRequest(object sender, System.EventArgs e) {
            // For printers outside Series2 the request is ignored and the control stays as it is.
            if (Utils.IsSeries2(TaskTime.TaskParams.PrinterType)) {
                if (TaskTime.TaskParams.TimeEstimate == null) //Начитали неоценёнку, оценим
                {
                    // The estimate thread reads the current G-code file. All three handlers are
                    // attached before Start, and the control then switches to its progress frame.
                    timeEstimateThread = new TimeEstimateThread(TaskTime.TaskParams.PrinterType, Main.main.gCode_filename);
                    timeEstimateThread.ErrorReport += TimeEstimateThread_ErrorReport;
                    timeEstimateThread.ProgressTick += TimeEstimateThread_ProgressTick;
                    timeEstimateThread.ProcessComplete += TimeEstimateThread_ProcessComplete;
                    timeEstimateThread.Start();
                    timeEstimatedControl.PrepareProgressFrame();
                } else //Вывели таймлайн
                {
                    timeEstimatedControl.PrepareEstimatedTimeFrame(TaskTime.TaskParams.TimeEstimate);
                }

                // The control is shown in both branches, whether it displays progress or a
                // finished estimate.
                timeEstimatedControl.Show();
            }
        }

        private void timeEstimatedControl_ShowTimeCalculationForm(object sender, System.EventArgs e) {
            // The event carries the task parameters, so a listener gets the printer type and any
            // stored estimate.
            if (Utils.IsSeries2(TaskTime.TaskParams.PrinterType))
                ShowTimeCalculationForm?.Invoke(this, TaskTime.TaskParams);
        }

        #endregion GCodeEstimateTimeControlEvents

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
