/*
 * Bundles what StartSlicing needs for one slice. TaskId, ModelsCount, printer type, icon, prefix
 * and postfix are reused when the task file and metric are built. It also holds the engine with
 * its setting context, plus global, per-extruder (int-keyed) and per-mesh overrides.
 * GeneralOverrides is only logged.
 */
using Slicer.Engine;
using Slicer.Engine.Sequential;
using Slicer.Engine.Settings.Parser;
using Slicer.Engine.StlFormat;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UtilsLibNet;

namespace TaskBuilder.view.VelraNixCommon
{
    using Slicer.Engine.Types;
    using PrinterType = TaskBuilder.view.utils.PrinterType;

    public class SliceEventArgs
    {
        public Guid TaskId { get; set; }
        public int ModelsCount { get; set; }
        public PrinterType PrinterType { get; set; }
        public string Icon { get; set; }
        public string Prefix { get; set; }
        public string Postfix { get; set; }
        
        public ISlicingEngine SlicingEngine { get; set; }

        public SettingContext Context { get; set; }

        public Dictionary<string, string> GlobalOverrides { get; set; }

        public Dictionary<string, string> GeneralOverrides { get; set; }

        public Dictionary<int, Dictionary<string, string>> ExtrudersOverrides { get; set; }

        public Dictionary<StlMesh, Dictionary<string, string>> MeshesOverrides { get; set; }

    }
}
