/*
 * Runs one slicing job at a time through an external slicing engine and loads the result into the
 * main window's task editor. StartSlicing copies the job's print options into fields and builds a
 * single-group request from the overrides. It then offers to save any unsaved task, clears the
 * editor and removes the old Temp task file, picks a random Temp output path and starts the
 * engine. Progress events drive the model-view progress display and stop the advice timer. The
 * finished event writes the result file, repeats the save-and-cleanup step on the UI thread and
 * hands the new file to the editor. The runner field is static, so all instances share one busy
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using NLog;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using Slicer.Engine;
using Slicer.Engine.Abstract;
using Slicer.Engine.Request;
using Slicer.Engine.Settings.Parser;
using Slicer.Engine.Types;
using Slicer.Engine.Utils;
using NLogger = NLog.Logger;

namespace PolygonX.view.VelraNixCommon
{
    public class STLSliceClass : IDisposable
    {
        /// <summary>
        /// Raised from the advice timer's callback with a null sender and empty arguments.
        /// </summary>
        public event EventHandler ReadyForAdviceOrPolling;

        private static NLogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Static and shared by every instance: non-null marks a slice in progress. It is set in
        /// StartSlicing and cleared only in SlicerRunner_SlicingFinished.
        /// </summary>
        private static EngineRunner slicerRunner = null;

        /// <summary>
        /// Copied from SliceEventArgs in StartSlicing and read in SlicerRunner_SlicingFinished when
        /// the result file is written, so a second StartSlicing before the first finishes
        /// overwrites them.
        /// </summary>
        private PrinterType printerType;
        private String postfix;
        private String prefix;
        private String icon;
        /// <summary>
        /// Random Temp path that receives the sliced result, while projectFileName becomes the
        /// window title and task name. Both use .plg for Designer and DesignerPRO250 and .plgx for
        /// every other printer.
        /// </summary>
        private string taskFileName = string.Empty;
        private string projectFileName = string.Empty;

        private static readonly Int32 adviceTimerPeriod = 4000;
        /// <summary>
        /// Compared with the engine's progress values: progress 29 leaves the advice timer running,
        /// and 30 or more stops it.
        /// </summary>
        private static readonly Int32 adviceTimerSliceThreshold = 30;

        private RepeatableProcess adviceTimer;        

        /// <summary>
        /// SoplosTypesInv holds the same five pairs reversed, so an entry added to one table needs
        /// its mirror in the other.
        /// </summary>
        public static Dictionary<int, int> SoplosTypes = new Dictionary<int, int>
        {
            {   0x0F, 0 },
            {   0x1E, 1 },
            {   0x32, 2 },
            {   0x28, 3 },
            {   0x50, 4 },
        };

        public static Dictionary<int, int> SoplosTypesInv = new Dictionary<int, int>
        {
            {   0, 0x0F },
            {   1, 0x1E },
            {   2, 0x32 },
            {   3, 0x28 },
            {   4, 0x50 },
        };

        /// <summary>
        /// Keyed by both the indices 0–4 and the hex keys of SoplosTypes, so index 1 and key 0x1E
        /// give the same string. Key 0x0F has no entry here; only its index 0 does.
        /// </summary>
        public static Dictionary<int, string> SoplosStrings = new Dictionary<int, string>
        {
            {   0x00000000, "CMBX_TASK_NOZZLE_0.15" },
            {   0x00000001, "CMBX_TASK_NOZZLE_0.30" },
            {   0x00000002, "CMBX_TASK_NOZZLE_0.50" },
            {   0x00000003, "CMBX_TASK_NOZZLE_0.40" },
            {   0x00000004, "CMBX_TASK_NOZZLE_0.80" },

            {   0x0000001E, "CMBX_TASK_NOZZLE_0.30" },
            {   0x00000028, "CMBX_TASK_NOZZLE_0.40" },
            {   0x00000032, "CMBX_TASK_NOZZLE_0.50" },
            {   0x00000050, "CMBX_TASK_NOZZLE_0.80" },
        };

        /// <summary>
        /// The SynchronizationContext current at construction is handed to the timer, so the thread
        /// that creates this object decides which context the timer gets.
        /// </summary>
        public STLSliceClass()
        {
            adviceTimer = new RepeatableProcess(
                adviceTimerPeriod,
                SynchronizationContext.Current,
                () => ReadyForAdviceOrPolling?.Invoke(null, EventArgs.Empty),
                true);
        }

        /// <summary>
        /// Reads the static runner, so it reports true while a slice started by any instance is
        /// running.
        /// </summary>
        public Boolean IsBusy()
        {
            return (slicerRunner != null);
        }        

        /// <summary>
        /// When busy, unhooks progress and kills the runner but leaves the finished handler
        /// attached and the field set; IsBusy stays true until SlicerRunner_SlicingFinished clears
        /// it. The advice timer is stopped here only when idle. Any exception is swallowed.
        /// </summary>
        public void StopSlicing()
        {
            try
            {
                if (IsBusy())
                {
                    slicerRunner.SlicingProgress -= SlicerRunner_SlicingProgress;
                    slicerRunner.Kill();
                }
                else
                {
                    adviceTimer.Stop();
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows modal dialogs and edits the main form's controls directly, so it runs on the UI
        /// thread.
        /// </summary>
        public void StartSlicing(SliceEventArgs e)
        {
            // A second logger for the same class, used only for the request dump below.
            var pxlogger = LogManager.GetCurrentClassLogger();
            printerType = e.PrinterType;
            postfix = e.Postfix;
            prefix = e.Prefix;
            icon = e.Icon;
            // Every mesh goes into one MeshGroup; the Groups[0] references below all mean this
            // group.
            Slicer.Engine.Request.RequestBuilder request = new Slicer.Engine.Request.RequestBuilder
            {
                RequestSettings = e.GlobalOverrides,
                ExtruderSettings = e.ExtrudersOverrides,
                Groups = new List<MeshGroup>
                {
                    new MeshGroup
                    {
                        Meshes = new List<MeshWithConfig>()
                    }
                }
            };

            // Each key of MeshesOverrides supplies the mesh name and facets, and its value
            // supplies that mesh's setting overrides.
            foreach (var meshOverrides in e.MeshesOverrides)
            {
                MeshWithConfig mwc = new MeshWithConfig
                {
                    MeshName = meshOverrides.Key.MeshName,
                    Mesh = meshOverrides.Key.Facets,
                    MeshSettings = meshOverrides.Value
                };
                request.Groups[0].Meshes.Add(mwc);
            }

            // Dumps global, extruder and per-mesh overrides as indented JSON to the debug log
            // before the request is built.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("GlobalOverrides");
            sb.AppendLine(JsonConvert.SerializeObject(request.RequestSettings, Formatting.Indented));
            sb.AppendLine("ExtrudersOverrides");
            sb.AppendLine(JsonConvert.SerializeObject(request.ExtruderSettings, Formatting.Indented));
            foreach (var mwc in request.Groups[0].Meshes)
            {
                sb.AppendLine(mwc.MeshName);
                sb.AppendLine(JsonConvert.SerializeObject(mwc.MeshSettings, Formatting.Indented));
            }

            pxlogger.Debug(sb.ToString());

            VelraNix.Proto.Slice slice = request.Build(e.Context);

            bool discardDelteTask = false;
            // Only applies when the editor holds unsaved content. With info messages off, or a No
            // answer, the content is marked saved and dropped without saving. If the save dialog
            // is cancelled, GCodeSaved stays false.
            if (!Main.main.GCodeSaved && Main.main.editor.getContentArray().Count > 0)
            {
                if (GlobalAccountManager.Instance.ShowInfoMessages && MessageBox.Show(Trans.T("MB_NOT_SAVED_TASK"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Main.main.saveJobDialog.FileName = Main.main.TaskName;
                    if (Main.main.saveJobDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The current task file is now the source of an async copy, so the delete
                        // step below must skip it; Fw_FileSaveAsyncProgress calls DeleteSourceFile
                        // once the write ends.
                        discardDelteTask = true;
                        FileWriteAsyncClass fw = new FileWriteAsyncClass(Main.main.saveJobDialog.FileName, Main.main.gCode_filename, true, Main.main.editor.TaskTime, Main.main.editor.TaskParams, Main.main.pauseList, false, null);
                        // Listed so that a failed delete below can find this write by source name
                        // and set NeedFileDelete on it.
                        Main.main.DelayedDeleteTaskList.Add(fw);
                        fw.FileSaveAsyncProgress += Fw_FileSaveAsyncProgress;
                        Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmTask, String.Format(Trans.T("INFO_FILE_WRITING"), Path.GetFileName(Main.main.saveJobDialog.FileName)), ProgressID.PLG_FILE_WRITE, fw.UUID);
                        fw.StartFileWriteAsync();
                        Main.main.GCodeSaved = true;
                    }
                }
                else
                {
                    Main.main.GCodeSaved = true;
                }
            }
            Main.main.editor.SetButtonsState(false);
            Main.main.editor.ClearLines();

            // Only a file whose directory is exactly the app's Temp folder is deleted. If the
            // delete throws, every pending write using that file as its source gets NeedFileDelete
            // set instead.
            if (!discardDelteTask && File.Exists(Main.main.gCode_filename))
            {
                try
                {
                    if (Path.GetDirectoryName(Main.main.gCode_filename) == Path.Combine(Main.renveraPath, "Temp"))
                    {
                        File.Delete(Main.main.gCode_filename);
                    }
                }
                catch
                {
                    foreach (var taskToDelete in Main.main.DelayedDeleteTaskList)
                    {
                        if (taskToDelete.SourceFileName == Main.main.gCode_filename)
                        {
                            taskToDelete.NeedFileDelete = true;
                        }
                    }
                }
            }

            String baseName = string.Empty;
            baseName = Main.main.stlComposer1.MakeTaskName();
            if (e.PrinterType == PrinterType.Designer || e.PrinterType == PrinterType.DesignerPRO250)
            {
                taskFileName = Main.renveraPath + Path.DirectorySeparatorChar + "Temp" + Path.DirectorySeparatorChar + Path.GetRandomFileName() + ".plg";
                projectFileName = baseName + ".plg";
            }
            else
            {
                taskFileName = Main.renveraPath + Path.DirectorySeparatorChar + "Temp" + Path.DirectorySeparatorChar + Path.GetRandomFileName() + ".plgx";
                projectFileName = baseName + ".plgx";
            }

            // The timer starts before the engine, so advice events can fire during the early part
            // of slicing.
            adviceTimer.Start();

            // A new runner replaces the static field without stopping any previous one, and it is
            // assigned before Slice so IsBusy is already true during the run.
            slicerRunner = new EngineRunner(Main.polygonPath);
            slicerRunner.SlicingProgress += SlicerRunner_SlicingProgress;
            slicerRunner.SlicingFinished += SlicerRunner_SlicingFinished;
            slicerRunner.Slice(slice);
        }

        private delegate void InfoSend(string str, ProgressBarStyle style, int value);
        
        /// <summary>
        /// FileWriteAsyncClass.Success and Failure are the terminal codes; anything else is a
        /// progress percent for the display.
        /// </summary>
        private void Fw_FileSaveAsyncProgress(object sender, int e)
        {
            FileWriteAsyncClass fw = (sender as FileWriteAsyncClass);
            if (e == FileWriteAsyncClass.Success || e == FileWriteAsyncClass.Failure)
            {
                // Failure takes the same path as success: the write leaves the pending list and
                // DeleteSourceFile is called. Only the message shown afterwards differs.
                Main.main.DelayedDeleteTaskList.Remove(fw);
                fw.DeleteSourceFile();
                Main.main.navigationPanel.HideInfoText(NavigationMode.nmTask, ProgressID.PLG_FILE_WRITE, fw.UUID);
                if (e == FileWriteAsyncClass.Success)
                {
                    DriveInfo[] allDrives = DriveInfo.GetDrives();

                    foreach (DriveInfo d in allDrives)
                    {
                        // The eject prompt appears only when the saved file's root equals a
                        // removable drive's name and InstanceCount for that drive is zero.
                        if (d.Name == Path.GetPathRoot(fw.FileName) && d.DriveType == DriveType.Removable && FileWriteAsyncClass.InstanceCount[d.Name] == 0)
                            if (GlobalAccountManager.Instance.ShowInfoMessages)
                                if (MessageBox.Show(Trans.T("MB_USB_EJECT_Q"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Retries the eject until it succeeds or the user answers No.
                                    // The error box appears even when info messages are off.
                                    while (true)
                                    {
                                        if (USBFlashRemoveClass.RemoveDrive(Path.GetPathRoot(fw.FileName).Substring(0, 2)))
                                        {
                                            if (GlobalAccountManager.Instance.ShowInfoMessages)
                                                MessageBox.Show(Trans.T("MB_USB_EJECT"), Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;
                                        }
                                        else
                                        {
                                            if (MessageBox.Show(Trans.T("MB_USB_EJECT_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // Returns after the first matching drive, whatever the eject
                                    // outcome.
                                    return;
                                }
                    }
                }
                else
                    MessageBox.Show(Trans.T("MB_FILE_SAVE_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Non-terminal codes become the progress value of this write's own display slot,
                // keyed by its UUID.
                Main.main.navigationPanel.SetInfoProgress(NavigationMode.nmTask, e, ProgressID.PLG_FILE_WRITE, fw.UUID);
            }
        }

        private delegate void InfoDispose();        

        /// <summary>
        /// The display update is marshalled to the main form with Invoke. Any exception from it or
        /// from the timer stop is logged and ignored.
        /// </summary>
        private void SlicerRunner_SlicingProgress(object sender, int e)
        {
            logger.Debug("SlicerRunner_SlicingProgress Enter");
            try {
                    Main.main.Invoke(new InfoSend(ShowInfoForm), Trans.T("INFO_SLICING"), ProgressBarStyle.Blocks, e);
                    if (adviceTimer.IsRunning && e >= adviceTimerSliceThreshold)
                    {
                        adviceTimer.Stop();
                    }
            } catch {
                logger.Debug("SlicerRunner_SlicingProgress main form disposed error");
            }
            logger.Debug($"SlicerRunner_SlicingProgress progress={e}");
            logger.Debug("SlicerRunner_SlicingProgress Exit");
        }

        private delegate void LoadGCodeInThreadDelegate(String file, Boolean need_start_print);

        /// <summary>
        /// Clearing the runner before writing the file lets a new slice start even when the write
        /// fails; an exception here is logged, the progress display closed and an error shown.
        /// </summary>
        private void SlicerRunner_SlicingFinished(object sender, SlicingResult e)
        {
            logger.Debug("SlicerRunner_SlicingFinished Enter");
            // Stopped before the busy check, so the timer also ends when StopSlicing has already
            // unhooked progress.
            adviceTimer.Stop();
            
            // Nothing is written or loaded when the runner is already null.
            if (IsBusy())
            {
                try
                {
                    slicerRunner = null;
                    // A non-zero exit code writes and loads nothing, but the progress display is
                    // still closed below.
                    if (e.ExitCode == 0)
                    {
                        // GetFileData gets a fresh Guid, the icon, prefix and postfix from
                        // StartSlicing, and flags for whether the printer is one-nozzle and
                        // whether it is series 2.
                        File.WriteAllBytes(taskFileName, e.SliceResult.GetFileData(Guid.NewGuid(), icon, prefix, postfix,
                            Utils.IsOneNozzlePrinter(printerType), Utils.IsSeries2(printerType)));

                        // Repeats StartSlicing's unsaved-task prompt and Temp cleanup on the UI
                        // thread; keep the two copies in step.
                        Utils.InvokeIfRequired(Main.main, c =>
                        {
                            Boolean discardDeleteTask = false;
                            if (!Main.main.GCodeSaved && Main.main.editor.getContentArray().Count > 0)
                            {
                                if (GlobalAccountManager.Instance.ShowInfoMessages && MessageBox.Show(Trans.T("MB_NOT_SAVED_TASK"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Main.main.saveJobDialog.FileName = Main.main.TaskName;
                                    if (Main.main.saveJobDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        discardDeleteTask = true;
                                        FileWriteAsyncClass fw = new FileWriteAsyncClass(Main.main.saveJobDialog.FileName, Main.main.gCode_filename, true, Main.main.editor.TaskTime, Main.main.editor.TaskParams, Main.main.pauseList, false, null);
                                        Main.main.DelayedDeleteTaskList.Add(fw);
                                        fw.FileSaveAsyncProgress += Fw_FileSaveAsyncProgress;
                                        Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmTask, String.Format(Trans.T("INFO_FILE_WRITING"), Path.GetFileName(Main.main.saveJobDialog.FileName)), ProgressID.PLG_FILE_WRITE, fw.UUID);
                                        fw.StartFileWriteAsync();
                                        Main.main.GCodeSaved = true;
                                    }
                                }
                                else
                                {
                                    Main.main.GCodeSaved = true;
                                }
                            }
                            Main.main.editor.SetButtonsState(false);
                            Main.main.editor.ClearLines();

                            if (!discardDeleteTask && File.Exists(Main.main.gCode_filename))
                            {
                                try
                                {
                                    if (Path.GetDirectoryName(Main.main.gCode_filename) == Path.Combine(Main.renveraPath, "Temp"))
                                    {
                                        File.Delete(Main.main.gCode_filename);
                                    }
                                }
                                catch
                                {
                                    foreach (var taskToDelete in Main.main.DelayedDeleteTaskList)
                                    {
                                        if (taskToDelete.SourceFileName == Main.main.gCode_filename)
                                        {
                                            taskToDelete.NeedFileDelete = true;
                                        }
                                    }
                                }
                            }

                            // Runs only after the cleanup, so the delete above hits the previous
                            // task file, never the one just written.
                            Main.main.gCode_filename = taskFileName;
                            Main.main.Title = projectFileName;
                            Main.main.TaskName = projectFileName;
                            Main.main.LoadGCodeInThread(taskFileName);
                        });
                    }
                    Main.main.Invoke(new InfoDispose(CloseInfoForm));
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "SlicerRunner_SlicingFinished error");
                    try
                    {
                        Main.main.Invoke(new InfoDispose(CloseInfoForm));
                        Utils.InvokeIfRequired(Main.main, c => MessageBox.Show(Trans.T("MB_FILE_SAVE_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error));
                    }
                    catch { }
                }
            }
            logger.Debug("SlicerRunner_SlicingFinished Exit");
        }

        /// <summary>
        /// Marquee style shows animated text only. Any other style appends "..." to the text and
        /// shows value as progress, both in the model view's SLICER_WORK slot.
        /// </summary>
        private void ShowInfoForm(string str, ProgressBarStyle style, int value)
        {
            if (style == ProgressBarStyle.Marquee)
            {
                Main.main.navigationPanel.SetAnimatedInfoText(NavigationMode.nmModel, str, ProgressID.SLICER_WORK);
            }
            else
            {
                Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmModel, str + "...", ProgressID.SLICER_WORK);
                Main.main.navigationPanel.SetInfoProgress(NavigationMode.nmModel, value, ProgressID.SLICER_WORK);
            }
        }

        /// <summary>
        /// Also hides the cancel button and shows the slice button again.
        /// </summary>
        private void CloseInfoForm()
        {
            Main.main.navigationPanel.HideInfoText(NavigationMode.nmModel, ProgressID.SLICER_WORK);
            Main.main.stlComposer1.cancelButton.Visible = false;
            Main.main.stlComposer1.buttonSlice.Visible = true;
        }

        #region IDisposable Support
        private bool disposedValue = false; // Для определения избыточных вызовов

        /// <summary>
        /// Only the disposing path stops slicing. Because the runner is static, disposing any
        /// instance kills a slice started by another one.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (IsBusy())
                    {
                        StopSlicing();
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);            
        }
        #endregion
    }

    /// <summary>
    /// Carries one slicing job: printer options copied into STLSliceClass, the setting context used
    /// to build the request, and override dictionaries for global, per-extruder and per-mesh
    /// settings.
    /// </summary>
    public class SliceEventArgs
    {
        public PrinterType PrinterType { get; set; }
        public string Icon { get; set; }
        public string Prefix { get; set; }
        public string Postfix { get; set; }

        public SettingContext Context { get; set; }

        public Dictionary<String, String> GlobalOverrides { get; set; }
        public Dictionary<Int32, Dictionary<String, String>> ExtrudersOverrides { get; set; }
        public Dictionary<Slicer.Engine.StlFormat.StlMesh, Dictionary<String, String>> MeshesOverrides { get; set; }
    }

    public class NozzleValueChangedEventArgs
    {
        public int NozzleIndex;
        public object Value;
    }

}
