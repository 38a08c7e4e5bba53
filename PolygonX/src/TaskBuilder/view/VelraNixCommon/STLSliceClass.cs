/*
 * Drives one slicing session from request to loaded task. StartSlicing stores the parameters and
 * builds a single-group request from the global, extruder and per-mesh overrides. It may first ask
 * the user to save G-code that is still unsaved, then attaches the progress and finished handlers
 * and calls Slice. Progress updates the navigation panel through the main form and stops the
 * advice timer at 30 percent. On finish, exit code 0 writes the task file into Temp and loads it
 * into the main form, while any other code loads "error". A metric event follows in every case,
 * and the static slicingEngine field serves as the busy flag until CloseInfoForm clears it.
 */
using NLog;
using Slicer.Engine;
using Slicer.Engine.Abstract;
using Slicer.Engine.Settings.Parser;
using Slicer.Engine.StlFormat;
using Slicer.Engine.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using TaskBuilder.Resources;
using TaskBuilder.view.AccountManagement.Common;
using TaskBuilder.view.AccountManagement.EventTypes;
using TaskBuilder.view.SlicingEngines;
using TaskBuilder.view.utils;
using UtilsLibNet;
using WebApi.WebApi.CustomerMetric.DataContracts;
using EventType = WebApi.WebApi.CustomerMetric.DataContracts.EventType;

namespace TaskBuilder.view.VelraNixCommon {
    /// <summary>
    /// Dispose here does no more than stop a slice that is still running.
    /// </summary>
    public class STLSliceClass : IDisposable {
        #region Private Constants
        // Timer period in milliseconds for sliсing advice
        private static readonly int adviceTimerPeriod = 4000;
        // Slice percentage completion threshold to stop timer
        private static readonly int adviceTimerSliceThreshold = 30;
        #endregion

        #region Private Fields
        // File name of resulting task
        private string taskFileName = string.Empty;
        // File name of project (to store in log file)
        private string projectFileName = string.Empty;
        /// <summary>
        /// Текущий логгер.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Static, so IsBusy sees a slice started by any instance. It is set in StartSlicing and
        /// goes back to null only in CloseInfoForm, which means it is still set while
        /// SlicerRunner_SlicingFinished runs.
        /// </summary>
        private static ISlicingEngine slicingEngine = null;

        /// <summary>
        /// Raises ReadyForAdviceOrPolling every adviceTimerPeriod milliseconds. It starts just
        /// before Slice is called and stops when progress reaches adviceTimerSliceThreshold, when
        /// slicing finishes, or when StopSlicing runs while idle.
        /// </summary>
        private RepeatableProcess adviceTimer;

        /// <summary>
        /// Restarted in each StartSlicing and stopped at the top of the finished handler, so the
        /// reported SessionDuration excludes writing and loading the task file.
        /// </summary>
        private Stopwatch slicingDuration;
        /// <summary>
        /// Kept so the finished handler can build the task file and the metric event after the
        /// engine calls back, because the handler receives only a SlicingResult.
        /// </summary>
        private SliceEventArgs lastSlicingParams;
        /// <summary>
        /// Reset to Error on each start. It becomes Canceled on StopSlicing or on the Cancel
        /// answer, and Done only after the task bytes have been written to disk.
        /// </summary>
        private SessionResultEnum sessionResult = SessionResultEnum.Error;
        private bool disposedValue;

        /// <summary>
        /// Raised with a null sender from the advice timer's callback.
        /// </summary>
        public event EventHandler ReadyForAdviceOrPolling;
        #endregion

        /// <summary>
        /// Maps a nozzle size key to an index, for example 40 to 3 and 50 to 2. The indices follow
        /// insertion order, not size order, so 50 comes before 40.
        /// </summary>
        public static Dictionary<int, int> SoplosTypes = new() {
            {15, 0},
            {30, 1},
            {50, 2},
            {40, 3},
            {80, 4},
        };

        /// <summary>
        /// Exact inverse of SoplosTypes, turning an index back into its size key, for example 3
        /// into 40.
        /// </summary>
        public static Dictionary<int, int> SoplosTypesInv = new() {
            {0, 15},
            {1, 30},
            {2, 50},
            {3, 40},
            {4, 80},
        };

        /// <summary>
        /// Keyed both by index 0 to 4 and by size key 30, 40, 50 or 80, so either form yields the
        /// same resource key. Size 15 has no entry of its own and is reached only through index 0.
        /// </summary>
        public static Dictionary<int, string> SoplosStrings = new()
        {
            {0, "CMBX_TASK_NOZZLE_0.15"},
            {1, "CMBX_TASK_NOZZLE_0.30"},
            {2, "CMBX_TASK_NOZZLE_0.50"},
            {3, "CMBX_TASK_NOZZLE_0.40"},
            {4, "CMBX_TASK_NOZZLE_0.80"},
            {30, "CMBX_TASK_NOZZLE_0.30"},
            {40, "CMBX_TASK_NOZZLE_0.40"},
            {50, "CMBX_TASK_NOZZLE_0.50"},
            {80, "CMBX_TASK_NOZZLE_0.80"},
        };

        /// <summary>
        /// Control.Invoke needs a concrete delegate type, which these provide for marshalling
        /// CloseInfoForm and ShowInfoForm to the main form.
        /// </summary>
        private delegate void InfoDispose();
        private delegate void InfoSend(string str, ProgressBarStyle style, int value);
        private delegate void LoadGCodeInThreadDelegate(string file, bool need_start_print);

        #region Constructors

        public STLSliceClass() {
            // The timer receives the synchronization context that is current when this object is
            // constructed, plus a callback that raises ReadyForAdviceOrPolling.
            adviceTimer = new RepeatableProcess(adviceTimerPeriod, System.Threading.SynchronizationContext.Current, () => this.ReadyForAdviceOrPolling?.Invoke(null, EventArgs.Empty));
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Возвращает информацию занимается ли нарезчик текущей нарезкой.
        /// </summary>
        /// <returns></returns>
        public Boolean IsBusy() {
            // Busy means the static engine reference is non-null. It stays true through the
            // finished handler until CloseInfoForm has run.
            return slicingEngine != null;
        }

        /// <summary>
        /// Остановка нарезки
        /// </summary>
        public void StopSlicing() {
            // Any exception is swallowed. When busy, the session is marked Canceled and progress
            // is unsubscribed before Kill. SlicingFinished stays attached, so a finish reported
            // after Kill still runs the cleanup and sends the metric. When idle, only the advice
            // timer is stopped.
            try {
                if (IsBusy()) {
                    sessionResult = SessionResultEnum.Canceled;
                    slicingEngine.SlicingProgress -= SlicerRunner_SlicingProgress;
                    slicingEngine.Kill();
                }
                else {
                    adviceTimer.Stop();
                }
            }
            catch(Exception ex) { }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Запуск нарезки
        /// </summary>
        public void StartSlicing(SliceEventArgs e) {
            Logger logger = LogManager.GetCurrentClassLogger();
            logger.Trace("STLSliceClass.StartSlicing(SliceEventArgs e) begin");

            // The parameters, engine and stopwatch are set before any early return. This lets the
            // Cancel answer below reach SlicerRunner_SlicingFinished with valid lastSlicingParams
            // and a running stopwatch.
            lastSlicingParams = e;
            slicingEngine = e.SlicingEngine;
            slicingDuration = Stopwatch.StartNew();
            sessionResult = SessionResultEnum.Error;
            if (slicingEngine == null)
            {
                logger.Trace($"STLSliceClass.StartSlicing(SliceEventArgs e) slicingEngine == null");
            }

            logger.Trace($"STLSliceClass.StartSlicing(SliceEventArgs e) create builder");
            var builder = slicingEngine.CreateRequestBuilder();
            logger.Trace($"STLSliceClass.StartSlicing(SliceEventArgs e) builder has been created");

            AstraPolygonMonitor.Stop();
            builder.RequestSettings = e.GlobalOverrides;
            builder.ExtruderSettings = e.ExtrudersOverrides;
            
            // Every mesh goes into one group. Each MeshesOverrides entry supplies the mesh name
            // and facets from its key and its settings from its value.
            builder.Groups = new List<MeshGroup>()
            {
                new MeshGroup()
                {
                    Meshes = new List<MeshWithConfig>()
                }
            };

            foreach (var meshInfo in e.MeshesOverrides)
            {
                var mesh = new MeshWithConfig
                {
                    MeshName = meshInfo.Key.MeshName,
                    Mesh = meshInfo.Key.Facets,
                    MeshSettings = meshInfo.Value
                };

                builder.Groups[0].Meshes.Add(mesh);
            }

            // Writes all overrides as indented JSON into one Debug entry. GeneralOverrides appears
            // only in this dump and is never put on the builder.
            var debugDump = new StringBuilder();
            debugDump.AppendLine("GeneralOverrides");
            debugDump.AppendLine(Newtonsoft.Json.JsonConvert.SerializeObject(e.GeneralOverrides, Newtonsoft.Json.Formatting.Indented));
            debugDump.AppendLine("GlobalOverrides");
            debugDump.AppendLine(Newtonsoft.Json.JsonConvert.SerializeObject(builder.RequestSettings, Newtonsoft.Json.Formatting.Indented));
            debugDump.AppendLine("ExtrudersOverrides");
            debugDump.AppendLine(Newtonsoft.Json.JsonConvert.SerializeObject(builder.ExtruderSettings, Newtonsoft.Json.Formatting.Indented));

            foreach (var meshInfo in builder.Groups[0].Meshes)
            {
                debugDump.AppendLine(meshInfo.MeshName);
                debugDump.AppendLine(Newtonsoft.Json.JsonConvert.SerializeObject(meshInfo.MeshSettings, Newtonsoft.Json.Formatting.Indented));
            }

            logger.Debug(debugDump.ToString());

            // Set only when the user chose Yes and confirmed the save dialog. The cleanup below
            // then keeps gCode_filename, because it was handed to FileWriteAsyncClass as the
            // source file.
            bool need_print = false;

            // While content is still loading, the info area is closed, which clears slicingEngine,
            // and a warning is shown. The method returns without starting the timer or calling the
            // engine.
            if (SetContentThread.IsBusy) {
                CloseInfoForm();
                logger.Trace($"StartSlicing --MB_ALREADY_LOADING_TASK Message--");
                MessageBox.Show(Trans.T("MB_ALREADY_LOADING_TASK"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.Trace("STLSliceClass.StartSlicing(SliceEventArgs e) end");
                return;
            } else
                if (!Main.main.GCodeSaved && Main.main.editor.getContentArray().Count > 0) {
                    if (GlobalAccountManager.Instance.ShowInfoMessages) {
                        DialogResult dr = MessageBox.Show(Trans.T("MB_NOT_SAVED_TASK"), Trans.T("MB_WARNING_CAPTION"),
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        switch (dr) {
                            // Confirming the dialog starts an asynchronous write. Its progress
                            // goes to Fw_FileSaveAsyncProgress and its entry in
                            // DelayedDeleteTaskList keeps the source file tracked. Dismissing the
                            // dialog breaks out and slicing continues without a save.
                            case DialogResult.Yes:
                                Main.main.saveJobDialog.FileName = Main.main.TaskName;
                                if (Main.main.saveJobDialog.ShowDialog() == DialogResult.OK) {
                                    need_print = true;
                                    FileWriteAsyncClass fw = new(
                                        Main.main.saveJobDialog.FileName,
                                        Main.main.gCode_filename,
                                        need_print,
                                        Main.main.editor.TaskTime,
                                        Main.main.editor.TaskParams,
                                        Main.main.pauseList
                                        );
                                    Main.main.DelayedDeleteTaskList.Add(fw);
                                    fw.FileSaveAsyncProgress += Fw_FileSaveAsyncProgress;
                                    Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmTask,
                                        string.Format(Trans.T("INFO_FILE_WRITING"),
                                        Path.GetFileName(Main.main.saveJobDialog.FileName)),
                                        ProgressID.PLG_FILE_WRITE, fw.UUID);
                                    fw.StartFileWriteAsync();
                                    Main.main.GCodeSaved = true;
                                }
                                break;
                            case DialogResult.No:
                                Main.main.GCodeSaved = true;
                                break;
                            // Reports a finish with exit code -1 before any handler is attached.
                            // The handler sees a busy session with a nonzero code, points the form
                            // at "error", closes the info area and sends the metric.
                            case DialogResult.Cancel:
                                sessionResult = SessionResultEnum.Canceled;
                                SlicerRunner_SlicingFinished(null, new SlicingResult() { ExitCode = -1 });
                                return;
                        }
                    } else {
                        Main.main.GCodeSaved = true;
                    }
                }

            Main.main.editor.SetPanelState(false);
            // Unless the old code is being saved, the previous file is deleted if it lies directly
            // in Temp under renveraPath. If the delete throws, every pending writer whose source
            // matches is flagged to delete that file later.
            if (!need_print && File.Exists(Main.main.gCode_filename)) {
                try {
                    if (Path.GetDirectoryName(Main.main.gCode_filename) == Path.Combine(Main.renveraPath, "Temp")) // Если FW еще не сбросила удаление
                        File.Delete(Main.main.gCode_filename);
                }
                catch {
                    // Если файла среди FW нет (был удален ранее)
                    foreach (var fw in Main.main.DelayedDeleteTaskList) {
                        if (fw.SourceFileName == Main.main.gCode_filename)
                            fw.NeedFileDelete = true;
                    }
                }
            }

            var t_name = string.Empty;
            t_name = Main.main.stlComposer1.MakeTaskName();
            // The real output goes to a random name in Temp. The project name shown afterwards is
            // the composer's task name plus ".plgx", so "part" becomes "part.plgx".
            taskFileName = Main.renveraPath + Path.DirectorySeparatorChar + "Temp" + Path.DirectorySeparatorChar + Path.GetRandomFileName() + ".plgx"; // Предопределенный файл для обратной совместимости
            projectFileName = t_name + ".plgx";

            // The handlers are attached before Slice, so no progress or finish raised during or
            // after that call is missed.
            adviceTimer.Start();
            slicingEngine.SlicingProgress += SlicerRunner_SlicingProgress;
            slicingEngine.SlicingFinished += SlicerRunner_SlicingFinished;

            slicingEngine.Slice(e.Context, builder, Main.polygonPath);
            logger.Trace("STLSliceClass.StartSlicing(SliceEventArgs e) end");
        }

        /// <summary>
        /// Handles progress from the asynchronous G-code writer. The values 65535 and 65534 end the
        /// write: each removes the writer from DelayedDeleteTaskList, deletes its source file and
        /// hides its progress entry. 65535 then leads to the eject offer, and 65534 shows the save
        /// error. Any other value is shown as progress.
        /// </summary>
        private void Fw_FileSaveAsyncProgress(object sender, int e) {
            FileWriteAsyncClass fw = sender as FileWriteAsyncClass;
            if (e == 65535 || e == 65534) {
                Main.main.DelayedDeleteTaskList.Remove(fw);
                fw.DeleteSourceFile();
                Main.main.navigationPanel.HideInfoText(NavigationMode.nmTask, ProgressID.PLG_FILE_WRITE, fw.UUID);
                if (e == 65535) {
                    // Finds the drive that holds the saved file. An eject is offered only when
                    // that drive is removable, InstanceCount for it is 0 and info messages are on.
                    DriveInfo[] drvifnf = DriveInfo.GetDrives();
                    foreach (DriveInfo di in drvifnf) {
                        if (di.Name == Path.GetPathRoot(fw.FileName)) {
                            if (di.DriveType == DriveType.Removable && FileWriteAsyncClass.InstanceCount[di.Name] == 0)
                                if (GlobalAccountManager.Instance.ShowInfoMessages && MessageBox.Show(Trans.T("MB_USB_EJECT_Q"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                    // Retries removal until it succeeds or the user answers No to
                                    // the error box. Substring(0, 2) turns a root such as "E:\"
                                    // into "E:".
                                    while (true) {
                                        if (USBFlashRemoveClass.RemoveDrive(Path.GetPathRoot(fw.FileName).Substring(0, 2))) {
                                            if (GlobalAccountManager.Instance.ShowInfoMessages)
                                                MessageBox.Show(Trans.T("MB_USB_EJECT"), Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;
                                        } else {
                                            if (MessageBox.Show(Trans.T("MB_USB_EJECT_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                                                break;
                                        }
                                    }
                                }
                            // Stops scanning at the matching drive, whether or not it was ejected.
                            break;
                        }
                    }
                } else
                    MessageBox.Show(Trans.T("MB_FILE_SAVE_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                Main.main.navigationPanel.SetInfoProgress(NavigationMode.nmTask, e, ProgressID.PLG_FILE_WRITE, fw.UUID);
            }
            return;
        }

        /// <summary>
        /// Shows slicing progress on the main form through a synchronous Invoke. If that throws,
        /// for example because the form is disposed, the error is only logged. The monitor is
        /// stopped around the update and started again afterwards.
        /// </summary>
        private void SlicerRunner_SlicingProgress(object sender, int e) {
            logger.Debug("SlicerRunner_SlicingProgress Enter");
            AstraPolygonMonitor.Stop();
            try {
                InfoSend d = new(ShowInfoForm);
                Main.main.Invoke(d, Trans.T("INFO_SLICING"), ProgressBarStyle.Blocks, e);
                // With the threshold at 30, a progress of 29 keeps the advice timer running and 30
                // or more stops it.
                if (adviceTimer.IsRunning && e >= adviceTimerSliceThreshold) {
                    logger.Debug("SlicerRunner_SlicingProgress -- adviceTimer.Stop()--");
                    adviceTimer.Stop();
                }
            } catch {
                logger.Debug("SlicerRunner_SlicingProgress main form disposed error");
            }
            AstraPolygonMonitor.Start();
            logger.Debug($"SlicerRunner_SlicingProgress progress={e}");
            logger.Debug("SlicerRunner_SlicingProgress Exit");
        }

        /// <summary>
        /// Stops the monitor, the advice timer and the stopwatch before any file work, so the
        /// measured duration covers only slicing.
        /// </summary>
        private void SlicerRunner_SlicingFinished(object sender, SlicingResult e) {
            logger.Debug("SlicerRunner_SlicingFinished Enter");
            logger.Trace($"SlicerRunner_SlicingFinished e.ExitCode == {e.ExitCode}");
            AstraPolygonMonitor.Stop();
            adviceTimer.Stop();
            slicingDuration.Stop();
            int taskFileDataLength = 0;

            logger.Trace($"SlicerRunner_SlicingFinished IsBusy() == ???");
            // Only a session that is still busy writes or loads anything. Otherwise only the
            // metric below is sent.
            if (IsBusy()) {
                logger.Trace($"SlicerRunner_SlicingFinished IsBusy() == true");
                try {
                    // Заметка из старого кода: Не очистил eventInfo т.к. Invoke "закольцовывает" работу потока
                    if (e.ExitCode == 0) {
                        // GetFileData builds the task bytes from the stored TaskId, icon, prefix
                        // and postfix, and from two flags derived from the printer type.
                        var taskFileData = e.SliceResult.GetFileData(lastSlicingParams.TaskId, lastSlicingParams.Icon, lastSlicingParams.Prefix, lastSlicingParams.Postfix, Utils.IsOneNozzlePrinter(lastSlicingParams.PrinterType), Utils.IsSeries2(lastSlicingParams.PrinterType));
                        taskFileDataLength = taskFileData.Length;

                        logger.Trace($"SlicerRunner_SlicingFinished taskFileName: {taskFileName}");
                        logger.Trace($"SlicerRunner_SlicingFinished taskFileDataLength: {taskFileDataLength}");

                        File.WriteAllBytes(taskFileName, taskFileData);
                        // Set only after WriteAllBytes returns, so a failed write leaves the
                        // session at Error.
                        sessionResult = SessionResultEnum.Done;
                        // Runs on the main form's thread. It repeats the unsaved-code check, this
                        // time with Yes/No only, and deletes the old Temp file just as
                        // StartSlicing does. It then points the form at the new task and loads it
                        // with the original parameters.
                        Utils.InvokeIfRequired(Main.main, (c) => {
                            bool saved = false;
                            if (!Main.main.GCodeSaved && Main.main.editor.getContentArray().Count > 0) {
                                logger.Info("Save previous task code reached.");
                                if (GlobalAccountManager.Instance.ShowInfoMessages && MessageBox.Show(Trans.T("MB_NOT_SAVED_TASK"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                    Main.main.saveJobDialog.FileName = Main.main.TaskName;
                                    if (Main.main.saveJobDialog.ShowDialog() == DialogResult.OK) {
                                        saved = true;
                                        FileWriteAsyncClass fw = new FileWriteAsyncClass(Main.main.saveJobDialog.FileName, Main.main.gCode_filename, saved, Main.main.editor.TaskTime, Main.main.editor.TaskParams, Main.main.pauseList);
                                        Main.main.DelayedDeleteTaskList.Add(fw);
                                        fw.FileSaveAsyncProgress += Fw_FileSaveAsyncProgress;
                                        Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmTask, String.Format(Trans.T("INFO_FILE_WRITING"), Path.GetFileName(Main.main.saveJobDialog.FileName)), ProgressID.PLG_FILE_WRITE, fw.UUID);
                                        fw.StartFileWriteAsync();
                                        Main.main.GCodeSaved = true;
                                    }
                                } else {
                                    Main.main.GCodeSaved = true;
                                }
                            }
                            Main.main.editor.SetPanelState(false);
                            if (!saved && File.Exists(Main.main.gCode_filename)) { //remove task file from Temp
                                try {
                                    if (Path.GetDirectoryName(Main.main.gCode_filename) == Path.Combine(Main.renveraPath, "Temp")) // Если FW еще не сбросила удаление
                                        File.Delete(Main.main.gCode_filename);
                                } catch {
                                    // Если файла среди FW нет (был удален ранее)
                                    foreach (var fw in Main.main.DelayedDeleteTaskList) {
                                        if (fw.SourceFileName == Main.main.gCode_filename)
                                            fw.NeedFileDelete = true;
                                    }
                                }
                            }

                            Main.main.gCode_filename = taskFileName;
                            Main.main.Title = this.projectFileName;
                            Main.main.TaskName = this.projectFileName;

                            // Marks the fresh task as unsaved, so the next StartSlicing asks about
                            // it.
                            Main.main.GCodeSaved = false;

                            Main.main.LoadGCodeInThread(taskFileName, lastSlicingParams);
                        });
                    } else if (e.ExitCode == -2 || e.ExitCode != 0) {
                        Utils.InvokeIfRequired(Main.main, (c) => {

                            Main.main.gCode_filename = "error";
                            Main.main.Title = this.projectFileName;
                            Main.main.TaskName = this.projectFileName;

                            Main.main.LoadGCodeInThread("error", lastSlicingParams);
                        });
                    }
                    // Runs after either branch. CloseInfoForm clears slicingEngine, which ends the
                    // busy state.
                    InfoDispose d2 = new(CloseInfoForm);

                    Main.main.Invoke(d2);
                } catch (Exception exc) {
                    logger.Trace($"SlicerRunner_SlicingFinished Exception: {exc.Message}");
                    logger.Error(exc);
                    try {
                        Main.main.Invoke(new InfoDispose(CloseInfoForm));
                    } catch {
                        logger.Debug("SlicerRunner_SlicingFinished main form disposed error");
                    }
                }
            }
            // Always sent, busy or not. The size stays 0 unless task bytes were built.
            SendSlicingFinishedEvent(e, taskFileDataLength, sessionResult);

            logger.Debug("SlicerRunner_SlicingFinished Exit");
        }

        /// <summary>
        /// Marquee style shows animated text only. Any other style appends "..." and sets a
        /// progress value, and the progress handler always passes Blocks.
        /// </summary>
        private void ShowInfoForm(string str, ProgressBarStyle style, int value) {
            if (style == ProgressBarStyle.Marquee)
                Main.main.navigationPanel.SetAnimatedInfoText(NavigationMode.nmModel, str, ProgressID.SLICER_WORK);
            else {
                Main.main.navigationPanel.SetInfoLabelText(NavigationMode.nmModel, str + "...", ProgressID.SLICER_WORK);
                Main.main.navigationPanel.SetInfoProgress(NavigationMode.nmModel, value, ProgressID.SLICER_WORK);
            }
        }

        /// <summary>
        /// Clearing the static engine is what ends IsBusy. The cancel button is then swapped back
        /// for the slice button.
        /// </summary>
        private void CloseInfoForm() {
            slicingEngine = null;
            Main.main.navigationPanel.HideInfoText(NavigationMode.nmModel, ProgressID.SLICER_WORK);
            Main.main.stlComposer1.cancelButton.Visible = false;
            Main.main.stlComposer1.buttonSlice.Visible = true;
        }

        /// <summary>
        /// With stats present, sends a detailed event. Extruder flags and volumes are filled only
        /// when the result is Done, and the second extruder's values also need ExtruderUsedCount
        /// other than 1. FileSize is kilobytes rounded to nearest: 1536 bytes gives 1.5 + 0.5 = 2,
        /// and 1000 bytes gives about 1.48, which becomes 1. Without stats, SessionResult is always
        /// Error, whatever result is passed. Both branches use EventIDEnum.SliceSuccess.
        /// </summary>
        private void SendSlicingFinishedEvent(SlicingResult slicingResult, long fileSize, SessionResultEnum result) {
            logger.Info("SendSlicingFinishedEvent begin");
            logger.Trace($"slicingResult: {slicingResult}");
            logger.Trace($"fileSize: {fileSize}");
            logger.Trace($"result: {result}");
            logger.Trace($"lastSlicingParams: {lastSlicingParams}");
            logger.Trace($"lastSlicingParams.TaskId: {lastSlicingParams.TaskId}");
            logger.Trace($"lastSlicingParams.ModelsCount: {lastSlicingParams.ModelsCount}");

            if (slicingResult.SliceResult?.SliceTaskStats != null)
            {
                logger.Trace("OK ----------- OK ----------- OK");
                GlobalAccountManager.Instance.AddCustomEvent(new EventType
                {
                    DateTimeUtc = DateTime.UtcNow,
                    EventId = EventIDEnum.SliceSuccess,
                    Properties = new SlicingFinishedEvent()
                    {
                        TaskId = lastSlicingParams.TaskId.ToString(),
                        DeviceType = SkinParams.ShortPrinterTypeString[(int)lastSlicingParams.PrinterType],
                        FileSize = (int)(fileSize / 1024f + 0.5f),
                        SessionDuration = (int)slicingDuration.ElapsedMilliseconds,
                        SessionResult = result,
                        ModelsCount = lastSlicingParams.ModelsCount,
                        ExtruderActive0 = (int) result == (int) SessionResultEnum.Done &&
                                          slicingResult.SliceResult.SliceTaskStats.ExtruderStats[0].IsUsed,
                        ExtruderActive1 = (int) result == (int) SessionResultEnum.Done &&
                                          slicingResult.SliceResult.SliceTaskStats.ExtruderUsedCount != 1 &&
                                          slicingResult.SliceResult.SliceTaskStats.ExtruderStats[1].IsUsed,
                        FilamentVolume0 =
                            (int) result == (int) SessionResultEnum.Done
                                ? (int) slicingResult.SliceResult.SliceTaskStats.ExtruderStats[0].FilamentVolume
                                : 0,
                        FilamentVolume1 =
                            (int) result == (int) SessionResultEnum.Done &&
                            slicingResult.SliceResult.SliceTaskStats.ExtruderUsedCount != 1
                                ? (int) slicingResult.SliceResult.SliceTaskStats.ExtruderStats[1].FilamentVolume
                                : 0
                    }
                });
            }
            else
            {
                logger.Trace("ERROR ----------- ERROR ----------- ERROR");
                GlobalAccountManager.Instance.AddCustomEvent(new EventType
                {
                    DateTimeUtc = DateTime.UtcNow,
                    EventId = EventIDEnum.SliceSuccess,
                    Properties = new SlicingFinishedEvent()
                    {
                        TaskId = lastSlicingParams.TaskId.ToString(),
                        DeviceType = SkinParams.ShortPrinterTypeString[(int)lastSlicingParams.PrinterType],
                        FileSize = (int)(fileSize / 1024f + 0.5f),
                        SessionDuration = (int)slicingDuration.ElapsedMilliseconds,
                        SessionResult = SessionResultEnum.Error,
                        ModelsCount = lastSlicingParams.ModelsCount,
                    }
                });
            }
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Only the first call does anything. With disposing true, it stops a slice that is still
        /// busy.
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
    }
    #endregion

}
