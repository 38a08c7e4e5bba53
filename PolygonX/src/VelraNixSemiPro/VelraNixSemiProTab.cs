/*
 * Declares, for a Windows Forms user control, six events that subscribers can attach to, plus
 * preset dictionaries, a nozzle array and flags kept as instance state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PeldaVia.WebApi;
using PolygonX.utils;
using PolygonX.view.Presets.DataContracts;
using Button = System.Windows.Forms.Button;
using CustomCheckBox = PolygonX.view.utils.CustomCheckBox;
using Panel = System.Windows.Forms.Panel;
using ToolTip = System.Windows.Forms.ToolTip;
using System.Drawing.Text;
using PolygonX.Properties;
using System.ServiceModel.Description;
using Slicer.Engine.Utils;
using static PolygonX.view.VelraNixCommon.PresetsValueItem;
using static System.Net.Mime.MediaTypeNames;
using PolygonX.view.VelraNixCommon;
using static PolygonX.view.utils.NozzleSelector;

using System.Resources;
using static PolygonX.view.utils.CustomComboBoxBN;
using PolygonX.view.utils;

namespace PolygonX.view.VelraNixSemiPro
{
    public partial class VelraNixSemiProTab : UserControl
    {
        /// <summary>
        /// These events carry an untyped object payload, so handlers must cast it themselves.
        /// </summary>
        public event EventHandler<object> LocalValueChanged;
        public event EventHandler<object> CommonValueChanged;
        public event EventHandler<object> GlobalValueChanged;
        public event EventHandler<object> NozzleIndexChanged;
        public event EventHandler<NozzleValueChangedEventArgs> NozzleValueChanged;

        /// <summary>
        /// Despite its name, this is an array of NozzleType, not a dictionary.
        /// </summary>
        private NozzleType[] nozzlesDict;

        private Dictionary<string, PresetsValueItem> commonDict;

        private Dictionary<string, PresetsValueItem> globalDict;

        /// <summary>
        /// Two-level lookup: an int key selects an inner string-keyed dictionary of
        /// PresetsValueItem.
        /// </summary>
        private Dictionary<int, Dictionary<string, PresetsValueItem>> extrudersDict;

        /// <summary>
        /// Uses plain EventHandler, so it carries no payload beyond EventArgs.
        /// </summary>
        public event EventHandler StandardPresetChanged;

        /// <summary>
        /// Starts null, so any read before a selection is stored sees null.
        /// </summary>
        private PresetsComboBoxItem prevSupportTypeSelection = null;
        /// <summary>
        /// These three flags all start false.
        /// </summary>
        private bool isRootNodeLevel = false;
        private bool isMultiNozzleType = false;
        private bool isSeries2 = false;   
    }
}
