using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using log4net.Core;
using PeldaVia.WebApi;
using PolygonX.utils;
using PolygonX.view.Presets.DataContracts;
using Button = System.Windows.Forms.Button;
using CustomCheckBox = PolygonX.view.utils.CustomCheckBox;
using Panel = System.Windows.Forms.Panel;
using ToolTip = System.Windows.Forms.ToolTip;
using System.Drawing.Text;
using PolygonX.utils.Utils;
using PolygonX.Properties;
using System.ServiceModel.Description;
using Slicer.Engine.Utils;
using static PeldaVia.WebApi.VarsLoader;
using static PolygonX.view.VelraNixCommon.PresetsValueItem;
using static System.Net.Mime.MediaTypeNames;
using static PolygonX.utils.TechSettings;
using Text = PolygonX.view.utils.Text;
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
        /// These four events use the generic EventHandler with an object payload, so handlers must
        /// cast the argument themselves. Each is null until something subscribes, so raising one
        /// needs a null check.
        /// </summary>
        public event EventHandler<object> LocalValueChanged;
        public event EventHandler<object> CommonValueChanged;
        public event EventHandler<object> GlobalValueChanged;
        public event EventHandler<object> NozzleIndexChanged;
        /// <summary>
        /// Unlike the other value events, this one carries typed NozzleValueChangedEventArgs, so
        /// handlers get a specific argument type rather than a plain object.
        /// </summary>
        public event EventHandler<NozzleValueChangedEventArgs> NozzleValueChanged;

        /// <summary>
        /// Despite its name this is an array, not a dictionary, so entries are reached by position
        /// and not by key. Its length and order are set by whatever assigns it.
        /// </summary>
        private NozzleType[] nozzlesDict;

        /// <summary>
        /// Common values keyed by setting name. It stays null until assigned, so readers must not
        /// assume it has been filled.
        /// </summary>
        private Dictionary<string, PresetsValueItem> commonDict;

        /// <summary>
        /// Global values keyed by setting name, with the same null-until-assigned rule as the
        /// common dictionary.
        /// </summary>
        private Dictionary<string, PresetsValueItem> globalDict;

        /// <summary>
        /// Settings kept per nozzle: the outer key is an integer nozzle index and each inner
        /// dictionary maps a setting key to its item. Nothing in this file adds or reads entries,
        /// so a lookup must be able to find an index missing.
        /// </summary>
        private Dictionary<int, Dictionary<string, PresetsValueItem>> extrudersDict;

        /// <summary>
        /// A plain EventHandler with no payload; subscribers learn only that the standard preset
        /// changed.
        /// </summary>
        public event EventHandler StandardPresetChanged;

        /// <summary>
        /// Starts as null, so code that reads it must allow for no earlier support type having been
        /// recorded.
        /// </summary>
        private PresetsComboBoxItem prevSupportTypeSelection = null;
        /// <summary>
        /// These three flags start false, so any behaviour they gate stays off until something sets
        /// them.
        /// </summary>
        private bool isRootNodeLevel = false;
        private bool isMultiNozzleType = false;
        private bool isSeries2 = false;   

        /// <summary>
        /// Container for designer-created components such as the tooltip; disposing the control
        /// should dispose it too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PolygonX.view.utils.Background background2;
        private PolygonX.view.utils.CustomComboBoxBN infillPattern;
        private PolygonX.view.utils.MyNumericUpDown infillLayersFreq;
        private PolygonX.view.utils.MyTextBox perimOverlap;
        private PolygonX.view.utils.MyTextBox infillDensity;
        private PolygonX.view.utils.MyTextBox infillWidth;
        private System.Windows.Forms.Label infillLayersFreqLabel;
        private System.Windows.Forms.Label perimOverlapLabel;
        private System.Windows.Forms.Label infillPatternLabel;
        private System.Windows.Forms.Label infillDensityLabel;
        private System.Windows.Forms.Label infillWidthLabel;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label infillCaptionLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private PolygonX.view.utils.Background background1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label resolutionCaptionLabel;
        private System.Windows.Forms.Label firstLayerHeightLabel;
        private System.Windows.Forms.Label layerHeightLabel;
        private PolygonX.view.utils.MyTextBox firstLayerHeight;
        private PolygonX.view.utils.MyTextBox layerHeight;
        private System.Windows.Forms.PictureBox pictureBox7;
        private PolygonX.view.utils.Background background4;
        private PolygonX.view.utils.RoundSwitchControl seamAlignment;
        private System.Windows.Forms.Label seamAlignmentLabel;
        private PolygonX.view.utils.CustomComboBoxBN seamType;
        private System.Windows.Forms.Label seamTypeLabel;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label seamCaptionLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private PolygonX.view.utils.Background background3;
        private PolygonX.view.utils.CustomComboBoxBN topBottomPattern;
        private PolygonX.view.utils.MyTextBox topBottomWidth;
        private PolygonX.view.utils.MyNumericUpDown bottomLayersCount;
        private PolygonX.view.utils.MyNumericUpDown topLayersCount;
        private PolygonX.view.utils.MyTextBox perimWidth;
        private PolygonX.view.utils.MyNumericUpDown perimsCount;
        private System.Windows.Forms.Label topBottomPatternLabel;
        private System.Windows.Forms.Label bottomLayersCountLabel;
        private System.Windows.Forms.Label topLayersCountLabel;
        private System.Windows.Forms.Label topBottomWidthLabel;
        private System.Windows.Forms.Label perimWidthLabel;
        private System.Windows.Forms.Label perimsCountLabel;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label shellCaptionLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private PolygonX.view.utils.Background background5;
        private PolygonX.view.utils.CustomCheckBox adhesionEnable;
        private System.Windows.Forms.Label raftMarginLabel;
        private PolygonX.view.utils.MyTextBox raftMargin;
        private System.Windows.Forms.Label raftAirgapLabel;
        private PolygonX.view.utils.MyTextBox raftAirgap;
        private System.Windows.Forms.Label skirtGapLabel;
        private PolygonX.view.utils.MyTextBox skirtGap;
        private System.Windows.Forms.Label brimWidthLabel;
        private PolygonX.view.utils.MyTextBox brimWidth;
        /// <summary>
        /// The adhesion and support nozzle selectors are separate controls, so the two features can
        /// be set to different nozzles.
        /// </summary>
        private PolygonX.view.utils.NozzleSelector adhesionExtruderNozzle;
        private System.Windows.Forms.Label raftSurfaceLineWidthLabel;
        private PolygonX.view.utils.MyTextBox raftSurfaceLineWidth;
        private System.Windows.Forms.Label skirtBrimLineWidthLabel;
        private PolygonX.view.utils.MyTextBox skirtBrimLineWidth;
        private PolygonX.view.utils.CustomComboBoxBN adhesionType;
        private System.Windows.Forms.Label adhesionTypeLabel;
        private System.Windows.Forms.PictureBox pictureBox4;
        private PolygonX.view.utils.Background supportBackground;
        private PolygonX.view.utils.NozzleSelector supportExtruderNozzle;
        private PolygonX.view.utils.MyTextBox supportInfillRate;
        private PolygonX.view.utils.MyTextBox supportLineWidth;
        private PolygonX.view.utils.CustomCheckBox supportEnable;
        private System.Windows.Forms.Label supportInfillRateLabel;
        private System.Windows.Forms.Label supportLineWidthLabel;
        private System.Windows.Forms.Label supportAngleLabel;
        private PolygonX.view.utils.MyTextBox supportAngle;
        private System.Windows.Forms.PictureBox pictureBox10;
        /// <summary>
        /// This is a CustomCheckBox, so it holds an on or off state, not a choice among types. The
        /// choice among types is held by supportTypeSelection.
        /// </summary>
        private PolygonX.view.utils.CustomCheckBox supportType;
        private System.Windows.Forms.Label supportOffsetLabel;
        private PolygonX.view.utils.MyTextBox supportOffset;
        private System.Windows.Forms.Label support_XY_DistanceLabel;
        private System.Windows.Forms.Label support_Z_DistanceLabel;
        private PolygonX.view.utils.MyTextBox support_XY_Distance;
        private PolygonX.view.utils.MyTextBox support_Z_Distance;
        private PolygonX.view.utils.ButtonWithCustomAlignmentClass advSupportButton;
        private PolygonX.view.utils.MyTextBox supportInterfaceHeight;
        private PolygonX.view.utils.MyTextBox supportInterfaceLineWidth;
        private System.Windows.Forms.Label supportInterfaceHeightLabel;
        private System.Windows.Forms.Label supportInterfaceLineWidthLabel;
        private PolygonX.view.utils.MyTextBox supportInterfaceInfillAngles;
        private System.Windows.Forms.Label supportInterfaceInfillAnglesLabel;
        private PolygonX.view.utils.MyTextBox supportRoofDensity;
        private System.Windows.Forms.Label supportRoofDensityLabel;
        private PolygonX.view.utils.MyTextBox supportInterfaceOffset;
        private System.Windows.Forms.Label supportInterfaceOffsetLabel;
        private System.Windows.Forms.Label raftZOverlapLabel;
        private PolygonX.view.utils.MyTextBox raftZOverlap;
        private System.Windows.Forms.Label wallPrintingOrderLabel;
        private PolygonX.view.utils.CustomComboBoxBN wallPrintingOrder;
        private System.Windows.Forms.Label supportTypeSelectionLabel;
        /// <summary>
        /// A combo box of preset items; prevSupportTypeSelection holds an item of the same
        /// PresetsComboBoxItem type.
        /// </summary>
        private PolygonX.view.utils.CustomComboBoxBN supportTypeSelection;
        private PolygonX.view.utils.MyNumericUpDown supportWallCount;
        private System.Windows.Forms.Label supportWallCountLabel;
        private System.Windows.Forms.ToolTip semiProToolTip;
        private PolygonX.view.utils.MyNumericUpDown supportInterfaceWallCount;
        private System.Windows.Forms.Label supportInterfaceWallCountLabel;
        private PolygonX.view.utils.CustomCheckBox brimOutsideOnly;
    }
}
