using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace PolygonX.view.utils
{
    /// <summary>
    /// e is the progress 0-100, then 65535 when the file is written or 65534 when writing failed.
    /// </summary>
    public delegate void FileSaveAsyncEventHandler(object sender, int e);

    /// <summary>
    /// Writes a task file in the background: a copy of the source g-code whose service block
    /// (task id, times, filament lengths, recommended speed and materials, pauses) is written
    /// afresh and whose parameter block gets the time-estimate cache (";M1120"/";M1121" lines).
    /// With no times, parameters and pauses given, the source is copied as it is.
    /// </summary>
    public class FileWriteAsyncClass
    {
        public const int Success = ushort.MaxValue;
        public const int Failure = ushort.MaxValue - 1;

        /// <summary>
        /// Writes still running per drive root (Path.GetPathRoot of the target).
        /// </summary>
        public static Dictionary<string, int> InstanceCount = new Dictionary<string, int>();

        public event FileSaveAsyncEventHandler FileSaveAsyncProgress;

        public string UUID { get; } = Guid.NewGuid().ToString();
        public string FileName { get; set; }
        public string SourceFileName { get; set; }
        public bool NeedFileDelete { get; set; }
        public bool Rewriting { get; set; }
        public string UserTaskName { get; set; }

        private readonly PathTimeElapsedClass time;
        private readonly RecTaskParams recParams;
        private readonly List<uint> pauses;

        public FileWriteAsyncClass(string fileName, string sourceFileName, bool needFileDelete, PathTimeElapsedClass time, RecTaskParams recParams, List<uint> pauses, bool rewriting, string userTaskName)
        {
            FileName = fileName;
            SourceFileName = sourceFileName;
            NeedFileDelete = needFileDelete;
            this.time = time;
            this.recParams = recParams;
            this.pauses = pauses == null ? null : new List<uint>(pauses);
            Rewriting = rewriting;
            UserTaskName = userTaskName ?? string.Empty;
        }

        public void StartFileWriteAsync()
        {
            string root = Path.GetPathRoot(Path.GetFullPath(FileName));
            lock (InstanceCount)
            {
                InstanceCount.TryGetValue(root, out int n);
                InstanceCount[root] = n + 1;
            }
            new Thread(() =>
            {
                int result = Success;
                try
                {
                    Write();
                }
                catch (Exception e)
                {
                    Main.logger.Error(e, "Task file write failed: " + FileName);
                    result = Failure;
                }
                lock (InstanceCount)
                {
                    InstanceCount[root]--;
                }
                Report(result);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Deletes the source file, but only when the writer was asked to.
        /// </summary>
        public void DeleteSourceFile()
        {
            if (NeedFileDelete && File.Exists(SourceFileName))
            {
                File.Delete(SourceFileName);
            }
        }

        /// <summary>
        /// Raised on the main window's thread where there is one.
        /// </summary>
        private void Report(int e)
        {
            if (Main.main != null && Main.main.IsHandleCreated && Main.main.InvokeRequired)
                Main.main.BeginInvoke(new Action(() => FileSaveAsyncProgress?.Invoke(this, e)));
            else
                FileSaveAsyncProgress?.Invoke(this, e);
        }

        private void Write()
        {
            // Written beside the target first, so a target that is also the source is read whole.
            string tmp = FileName + ".tmp";
            long total = new FileInfo(SourceFileName).Length, done = 0;
            int reported = -1;
            using (var reader = new StreamReader(SourceFileName))
            using (var writer = new StreamWriter(tmp))
            {
                writer.NewLine = "\n";
                if (time != null || recParams != null || pauses != null)
                {
                    done = WriteHeader(reader, writer);
                }
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    writer.WriteLine(line);
                    done += line.Length + 1;
                    int p = (int)Math.Min(100, 100 * done / Math.Max(1, total));
                    if (p != reported)
                    {
                        Report(reported = p);
                    }
                }
            }
            if (File.Exists(FileName))
            {
                File.Delete(FileName);
            }
            File.Move(tmp, FileName);
        }

        /// <summary>
        /// Writes the new header and moves the reader past the source's service block and
        /// parameter block. Returns the number of characters read.
        /// </summary>
        private long WriteHeader(StreamReader reader, StreamWriter writer)
        {
            long read = 0;
            var kept = new List<string>();
            string line = reader.ReadLine();
            if (line != null && line.StartsWith(";LINES_COUNT_SERVICE="))
            {
                read += line.Length + 1;
                int count = int.Parse(line.Substring(";LINES_COUNT_SERVICE=".Length));
                for (int i = 0; i < count; i++)
                {
                    read += reader.ReadLine().Length + 1;
                }
                line = null;
            }

            var service = new List<string>();
            if (recParams != null)
            {
                service.Add(";TID: " + recParams.Guid);
            }
            if (time != null)
            {
                for (int i = 0; i < time.TaskTime.Length; i++)
                    service.Add($";TASK_TIME_POLYGON_{i}={time.TaskTime[i]}");
                for (int i = 0; i < time.FilamentLength.Length; i++)
                    service.Add($";FIL_LENGTH_POLYGON_{i}={(int)Math.Round(time.FilamentLength[i])}");
            }
            if (recParams != null && recParams.UseRecParams)
            {
                service.Add($";renveraPrintSpeed={recParams.RecSpeed}");
                if (recParams.RecFil1 != null)
                    service.Add(recParams.RecFil1.ExportFilament(1).TrimEnd());
                if (recParams.RecFil2 != null)
                    service.Add(recParams.RecFil2.ExportFilament(2).TrimEnd());
            }
            if (pauses != null)
            {
                service.AddRange(pauses.Select(p => ";PAUSE_POLYGON_LAYER=" + p));
            }
            writer.WriteLine(";LINES_COUNT_SERVICE=" + service.Count);
            service.ForEach(writer.WriteLine);

            // The image block is copied; the parameter block loses its old estimate cache and
            // gets the current one before its end marker.
            var estimate = time?.TaskParams.TimeEstimate;
            while (line != null || (line = reader.ReadLine()) != null)
            {
                if (line.StartsWith(";LINES_COUNT_IMAGE="))
                {
                    read += line.Length + 1;
                    writer.WriteLine(line);
                    int count = int.Parse(line.Substring(";LINES_COUNT_IMAGE=".Length));
                    for (int i = 0; i < count; i++)
                    {
                        line = reader.ReadLine();
                        read += line.Length + 1;
                        writer.WriteLine(line);
                    }
                    line = null;
                }
                else if (line.StartsWith(";LINES_COUNT_PARAMS=") && estimate != null)
                {
                    read += line.Length + 1;
                    int count = int.Parse(line.Substring(";LINES_COUNT_PARAMS=".Length));
                    var block = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        line = reader.ReadLine();
                        read += line.Length + 1;
                        if (!line.StartsWith(";M1120") && !line.StartsWith(";M1121"))
                            block.Add(line);
                    }
                    int end = block.FindIndex(l => l.StartsWith(";POLYGON_END_PARAMS"));
                    block.InsertRange(end < 0 ? block.Count : end, EstimateLines(estimate));
                    writer.WriteLine(";LINES_COUNT_PARAMS=" + block.Count);
                    block.ForEach(writer.WriteLine);
                    return read;
                }
                else
                {
                    // Anything else starts the body, which the caller copies.
                    writer.WriteLine(line);
                    return read + line.Length + 1;
                }
            }
            return read;
        }

        /// <summary>
        /// ";M1120 T&lt;e&gt; R Z E" counts per extruder (the same in every mode) and
        /// ";M1121 S&lt;mode&gt; T&lt;e&gt; P&lt;seconds&gt;" per mode and extruder, as SetContentThread reads them.
        /// </summary>
        private static IEnumerable<string> EstimateLines(Dictionary<Slicer.Engine.TimeEstimate.Types.RenveraPrintMode, TimeEstimateSeries2> estimate)
        {
            var first = estimate.Values.First();
            foreach (int e in first.Durations.Keys)
                yield return $";M1120 T{e} R{first.Retracts[e]} Z{first.ZHops[e]} E{first.Switches[e]}";
            foreach (var mode in estimate)
                foreach (var d in mode.Value.Durations)
                    yield return $";M1121 S{(int)mode.Key} T{d.Key} P{(long)Math.Round(d.Value)}";
        }
    }
}
