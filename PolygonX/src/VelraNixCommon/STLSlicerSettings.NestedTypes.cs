/*
 * Adds nested types to STLSlicerSettings: an enum of parameter tab kinds and two delegate
 * signatures, one taking no arguments and one taking text, a progress bar style and a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using PolygonX.view.utils;
using Slicer.Engine.StlFormat;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixCommon
{
    public partial class STLSlicerSettings : UserControl
    {

        private enum ParamsTabType
        {
            cpttPrintResolution,
            cpttSupport,
            cpttISupport,
            cpttOther
        }

        private delegate void InfoDispose();

        private delegate void InfoSend(string str, ProgressBarStyle style, int value);
    }

}
