using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using PolygonX.library;
using PolygonX.Model;
using PolygonX.view.VelraNixRight;
using PolygonX.view.Right;
using PolygonX.view.utils;
using PolygonX.view.utils.controls;
using PolygonX.view.utils.sli;
using PolygonX.view.utils.sli.infill;
using PolygonX.view.utils.sli.sd;
using PolygonX.view.utils.sli.support;
using PolygonX.view.utils.stl;
using Slicer.Engine.Infills;
using Slicer.Engine.Models;
using Slicer.Engine.Scad;
using Slicer.Engine.StlFormat;
using Slicer.Engine.Supports;
using SlicerLib.view.utils;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixCommon
{
    public partial class STLSlicerSettings : UserControl
    {

        /// <summary>
        /// Tab kinds of the parameters panel; cpttOther covers anything outside the first three.
        /// </summary>
        private enum ParamsTabType
        {
            cpttPrintResolution,
            cpttSupport,
            cpttISupport,
            cpttOther
        }

        private delegate void InfoDispose();

        /// <summary>
        /// Shape of a progress update: status text, bar style and bar value.
        /// </summary>
        private delegate void InfoSend(string str, ProgressBarStyle style, int value);
    }

}
