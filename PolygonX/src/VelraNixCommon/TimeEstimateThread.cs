/*
 * Estimates a sliced file's print time for three print modes on a background thread. The
 * constructor evaluates a fixed printer and job configuration for the general settings and builds
 * speed tables for each mode, with two per mode on multi-nozzle printers. Start runs ThreadProc
 * once. It streams the file line by line into XCoreTimeCalcCached, reports percent progress, and
 * raises ProcessComplete with results keyed by mode, or with null when cancelled. Suspend, Resume
 * and Cancel steer the worker through a ManualResetEventSlim it waits on before each line, plus
 * flags read under a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NLog;
using PolygonX.view.utils;
using Slicer.Engine.TimeEstimate;
using Slicer.Engine.TimeEstimate.Types;

namespace PolygonX.view.VelraNixCommon
{
    public class TimeEstimateThread
    {
        /// <summary>
        /// All three events are raised on the worker thread, so UI subscribers must marshal.
        /// </summary>
        public event EventHandler<int> ProgressTick;
        public event EventHandler<string> ErrorReport;
        public event EventHandler<Dictionary<RenveraPrintMode, TimeEstimateResult>> ProcessComplete;

        /// <summary>
        /// False before Start and again once the worker has ended.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if (thread == null) return false;
                else return thread.IsAlive;
            }
        }        

        private Thread thread;
        /// <summary>
        /// Set lets the worker run and Reset pauses it: the worker waits on it before each line and
        /// again before raising ProcessComplete.
        /// </summary>
        private ManualResetEventSlim resetEventSlim;
        private Object lockObject = new Object();
        private Boolean suspended;
        private Boolean canceled;

        private string fileName;

        private GeneralSettings generalSettings;
        /// <summary>
        /// The outer list is ordered Speed, Normal, Warp, and Calc maps results back by that
        /// position. Each inner list has one table per nozzle.
        /// </summary>
        private List<List<Dictionary<RenveraSpeedProfile, float>>> contexts;

        /// <summary>
        /// Reloads the registry from the Config folder on every construction. printerType must be a
        /// key of SlicingUtils.PrintersList, or the indexer throws.
        /// </summary>
        public TimeEstimateThread(PrinterType printerType, string fileName)
        {
            Slicer.Engine.Settings.SettingRegistry registry = new Slicer.Engine.Settings.SettingRegistry();
            registry.Load(Path.Combine(Main.polygonPath, "Config"));

            string printerKey = SlicingUtils.PrintersList[printerType];
            string printJobKey = "pxpro_global_Normal_Quality.inst.cfg";

            // The same extruder file is given for both extruders, with a fixed job file and empty
            // overrides.
            Slicer.Engine.Settings.Parser.SettingContext context = registry.CreateSettingContext(printerKey, new string[]
                {
                    "renvera_xpro_aa0.3.inst.cfg", 
                    "renvera_xpro_aa0.3.inst.cfg"
                },
                printJobKey, new Dictionary<string, string>());
            Tuple<Dictionary<int, Slicer.Engine.Settings.Parser.ExpressionParser>, Slicer.Engine.Settings.Parser.EvaluateResult, Slicer.Engine.Settings.Parser.EvaluateContainer> res = context.EvaluateRequestSettings(new Dictionary<string, string>(), new Dictionary<int, Dictionary<string, string>>());

            generalSettings = new GeneralSettings(res.Item2.General);

            contexts = new List<List<Dictionary<RenveraSpeedProfile, float>>>();
            List<Dictionary<RenveraSpeedProfile, float>> tmp;
            
            tmp = new List<Dictionary<RenveraSpeedProfile, float>>();
            tmp.Add(GetPrintMode(RenveraPrintMode.Speed));
            if (Utils.IsMultiNozzlePrinter(printerType))
            {
                tmp.Add(GetPrintMode(RenveraPrintMode.Speed));
            }

            contexts.Add(tmp);
            
            tmp = new List<Dictionary<RenveraSpeedProfile, float>>();
            tmp.Add(GetPrintMode(RenveraPrintMode.Normal));
            if (Utils.IsMultiNozzlePrinter(printerType))
            {
                tmp.Add(GetPrintMode(RenveraPrintMode.Normal));
            }

            contexts.Add(tmp);

            tmp = new List<Dictionary<RenveraSpeedProfile, float>>();
            tmp.Add(GetPrintMode(RenveraPrintMode.Warp));
            if (Utils.IsMultiNozzlePrinter(printerType))
            {
                tmp.Add(GetPrintMode(RenveraPrintMode.Warp));
            }

            contexts.Add(tmp);

            this.fileName = fileName;

            // The thread is created but not started, and a Thread can be started only once, so
            // each run needs a new instance.
            thread = new Thread(ThreadProc);
            resetEventSlim = new ManualResetEventSlim(true);
        }

        public void Start()
        {
            if (!thread.IsAlive)
            {
                lock (lockObject)
                {
                    suspended = false;
                    canceled = false;
                }
                resetEventSlim.Set();
                thread.Start();
            }            
        }

        /// <summary>
        /// Setting the event wakes a paused worker so it sees canceled at its next check.
        /// </summary>
        public void Cancel()
        {
            if (thread.IsAlive)
            {
                resetEventSlim?.Set();

                lock (lockObject)
                {
                    canceled = true;
                    suspended = false;
                }
            }            
        }

        /// <summary>
        /// The pause takes effect when the worker next waits, before it reads another line.
        /// </summary>
        public void Suspend()
        {
            if (thread.IsAlive)
            {
                resetEventSlim?.Reset();

                lock (lockObject)
                {
                    suspended = true;
                }
            }            
        }

        public void Resume()
        {
            if (thread.IsAlive)
            {
                resetEventSlim?.Set();

                lock (lockObject)
                {
                    suspended = false;
                }
            }
        }

        private Dictionary<RenveraPrintMode, TimeEstimateResult> Calc()
        {
            ProgressTick?.Invoke(this, 0);

            int progress_ = 0;
            int curPos = 0;
            using (StreamReader reader = File.OpenText(fileName))
            {
                XCoreTimeCalcCached calc = new XCoreTimeCalcCached(generalSettings, contexts);

                while (!reader.EndOfStream)
                {
                    resetEventSlim.Wait();
                    lock (lockObject)
                    {
                        // Cancel also clears suspended, so this check returns null after the next
                        // Wait.
                        if (!suspended && canceled) return null;
                    }

                    string line = reader.ReadLine();
                    // The +1 counts the line break. Progress compares this character count with
                    // the stream's byte length: 1010 of 2000 gives 50.5 + 0.5, truncated to 51.
                    curPos += line.Length + 1;

                    calc.ProcessLine(line);

                    int newProgress = (int)((100f * ((float)curPos / reader.BaseStream.Length)) + 0.5f);

                    // ProgressTick fires only when the rounded percent changes, plus the 0 sent at
                    // the start.
                    if (progress_ != newProgress)
                    {
                        ProgressTick?.Invoke(this, newProgress);
                        progress_ = newProgress;
                    }
                }

                calc.FinishBuffer();

                var result = calc.GetResult();

                var ret = new Dictionary<RenveraPrintMode, TimeEstimateResult>();

                // Results are mapped only when exactly three come back; otherwise an empty
                // dictionary, not null, is returned.
                if(result != null && result.Count == 3)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                ret.Add(RenveraPrintMode.Speed, result[i]);
                                break;
                            case 1:
                                ret.Add(RenveraPrintMode.Normal, result[i]);
                                break;
                            case 2:
                                ret.Add(RenveraPrintMode.Warp, result[i]);
                                break;
                        }
                    }
                }

                return ret;
            }                
        }

        /// <summary>
        /// An exception goes to ErrorReport, and ProcessComplete is still raised with null. The
        /// finally block waits on the event, so a suspended run completes only after Resume or
        /// Cancel.
        /// </summary>
        private void ThreadProc()
        {
            Dictionary<RenveraPrintMode, TimeEstimateResult> res = null;
            try
            {
                res = Calc();                
            }
            catch (Exception exc)
            {
                ErrorReport?.Invoke(this, $"{exc.Message}");
            }
            finally
            {
                resetEventSlim.Wait();
                lock (lockObject)
                {
                    ProcessComplete?.Invoke(this, canceled ? null : res);
                }
            }
        }

        /// <summary>
        /// Returns a new table per call, so the nozzle entries of one mode are separate objects.
        /// The constructor never asks for Quality, and unknown modes throw.
        /// </summary>
        private static Dictionary<RenveraSpeedProfile, float> GetPrintMode(RenveraPrintMode mode)
        {
            switch (mode)
            {
                case RenveraPrintMode.Speed:
                    return new Dictionary<RenveraSpeedProfile, float>
                    {
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N1, 20F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N2, 20F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N5, 20F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N4, 20F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N3, 20F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N6, 150F },
                    };

                case RenveraPrintMode.Normal:
                    return new Dictionary<RenveraSpeedProfile, float>
                    {
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N1, 25F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N2, 60F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N5, 60F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N4, 25F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N3, 60F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N6, 150F },
                    };

                case RenveraPrintMode.Quality:
                    return new Dictionary<RenveraSpeedProfile, float>
                    {
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N1, 30F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N2, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N5, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N4, 30F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N3, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N6, 150F },
                    };

                case RenveraPrintMode.Warp:
                    return new Dictionary<RenveraSpeedProfile, float>
                    {
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N1, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N2, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N5, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N4, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N3, 80F },
                        { Slicer.Engine.TimeEstimate.Types.RenveraSpeedProfile.N6, 150F },
                    };

                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }
    }
}
