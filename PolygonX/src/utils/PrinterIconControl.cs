/*
 * Shows one printer as a clickable tile: a picture chosen by printer type and enabled state, a
 * name button below it, and an optional top strip for activation status. The designer wires
 * clicks, double-clicks and hover from the child controls to the handlers at the end, which
 * re-raise them from the control itself only while it is enabled. PrinterType and Enabled both set
 * the picture from the same type-to-image mapping, using the grey variant when disabled, so they
 * can be set in either order. ShowActivateState shows or hides the strip and resizes the control,
 * keeping the height to restore in originalHeight.
 */
using PolygonX.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    public partial class PrinterIconControl : UserControl
    {
        #region event Definitions
        /// <summary>
        /// These are declared without override, so they hide UserControl's Click and DoubleClick;
        /// they are raised only by centerPanel_Click and centerPanel_DoubleClick below, with this
        /// control as sender.
        /// </summary>
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        #endregion

        public PrinterIconControl()
        {
            InitializeComponent();
            // With the designer sizes, Height 120 plus the hidden 18-pixel top strip gives 138,
            // the height ShowActivateState restores when the strip is first shown.
            originalHeight = Height + topPanel.Height;
        }
        /// <summary>
        /// Indexed by the integer value of PrinterType in the setter, so the order must follow the
        /// enum: value n shows entry n, and any value above 11 would throw.
        /// </summary>
        public static string[] PrinterTypeString = new string[]
        {
            "Designer X PRO", "Designer PRO 250", "Designer", "Designer X", "Designer XL",
            "Designer XL PRO", "Designer Classic", "Designer Classic", "Designer X Series 2",
            "Designer XL Series 2", "Designer X PRO Series 2", "Designer XL PRO Series 2"
        };

        private bool enabled = true;
        private PrinterType printerType = PrinterType.Designer;
        [Browsable(true)]
        public PrinterType PrinterType
        {
            get
            {
                return this.printerType;
            }
            set
            {
                this.printerType = value;
                // Picks the full-colour or grey image by the current enabled flag; values not
                // listed, such as None, leave the previous image in place. Each first and second
                // series pair shares one picture.
                switch (printerType)
                {
                    default:
                        break;
                    case PrinterType.Designer:
                        centerPanel.BackgroundImage = enabled ? Resources._15_designer : Resources._15_designer_seriy;
                        break;
                    case PrinterType.DesignerClassic:
                        centerPanel.BackgroundImage = enabled ? Resources._13_designer_classic : Resources._13_designer_classic_seriy;
                        break;
                    case PrinterType.DesignerPRO250:
                        centerPanel.BackgroundImage = enabled ? Resources._14_designer_pro_250 : Resources._14_designer_pro_250_seriy;
                        break;
                    case PrinterType.DesignerX:
                    case PrinterType.DesignerX2:
                        centerPanel.BackgroundImage = enabled ? Resources._9_designerX : Resources._9_designerX_seriy;
                        break;
                    case PrinterType.DesignerXL:
                    case PrinterType.DesignerXL2:
                        centerPanel.BackgroundImage = enabled ? Resources._11_designer_XL : Resources._11_designer_XL_seriy;
                        break;
                    case PrinterType.DesignerXLPro:
                    case PrinterType.DesignerXLPro2:
                        centerPanel.BackgroundImage = enabled ? Resources._12_designer_XL_pro : Resources._12_designer_XL_pro_seriy;
                        break;
                    case PrinterType.DesignerXPro:
                    case PrinterType.DesignerXPro2:
                        centerPanel.BackgroundImage = enabled ? Resources._10_designerX_pro : Resources._10_designerX_pro_seriy;
                        break;
                }
                // None shows a translated text instead of indexing the array.
                this.printerName.Text = this.printerType == PrinterType.None ? Trans.T("UNKNOWN_PRINTER_TYPE") : PrinterTypeString[(int)this.printerType];
            }
        }

        /// <summary>
        /// Has no state of its own; reads and writes the name button's selection.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.printerName.Selected;
            }
            set
            {
                this.printerName.Selected = value;
            }
        }

        /// <summary>
        /// Hides Control.Enabled: the base control stays enabled, so only the name button is
        /// disabled, and the handlers below check this flag to suppress hover and clicks.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
                if (enabled)
                {
                    this.printerName.Enabled = true;
                }
                else
                {
                    // A disabled tile cannot stay selected.
                    Selected = false;
                    this.printerName.Enabled = false;
                }
                // Redraws the picture in grey or colour for the current type, the same mapping as
                // in the PrinterType setter.
                switch (printerType)
                {
                    default:
                        break;
                    case PrinterType.Designer:
                        centerPanel.BackgroundImage = enabled ? Resources._15_designer : Resources._15_designer_seriy;
                        break;
                    case PrinterType.DesignerClassic:
                        centerPanel.BackgroundImage = enabled ? Resources._13_designer_classic : Resources._13_designer_classic_seriy;
                        break;
                    case PrinterType.DesignerPRO250:
                        centerPanel.BackgroundImage = enabled ? Resources._14_designer_pro_250 : Resources._14_designer_pro_250_seriy;
                        break;
                    case PrinterType.DesignerX:
                    case PrinterType.DesignerX2:
                        centerPanel.BackgroundImage = enabled ? Resources._9_designerX : Resources._9_designerX_seriy;
                        break;
                    case PrinterType.DesignerXL:
                    case PrinterType.DesignerXL2:
                        centerPanel.BackgroundImage = enabled ? Resources._11_designer_XL : Resources._11_designer_XL_seriy;
                        break;
                    case PrinterType.DesignerXLPro:
                    case PrinterType.DesignerXLPro2:
                        centerPanel.BackgroundImage = enabled ? Resources._12_designer_XL_pro : Resources._12_designer_XL_pro_seriy;
                        break;
                    case PrinterType.DesignerXPro:
                    case PrinterType.DesignerXPro2:
                        centerPanel.BackgroundImage = enabled ? Resources._10_designerX_pro : Resources._10_designerX_pro_seriy;
                        break;
                }
            }
        }

        /// <summary>
        /// Height the control takes while the top strip is shown.
        /// </summary>
        private int originalHeight;
        private bool showActivateState = false;
        public bool ShowActivateState
        {
            get
            {
                return showActivateState;
            }
            set
            {
                // Height changes only on a real transition: hiding after shown saves the current
                // height (e.g. 138) and shrinks by the strip's 18 pixels to 120; hiding when
                // already hidden leaves Height alone.
                bool wasShown = showActivateState;
                showActivateState = value;
                if (showActivateState == false)
                {
                    topPanel.Visible = false;
                    if (wasShown)
                    {
                        originalHeight = Height;
                        Height -= topPanel.Height;
                    }
                }
                else
                {
                    topPanel.Visible = true;
                    // Showing restores the saved height rather than adding to it, so setting true
                    // repeatedly does not grow the control.
                    Height = originalHeight;
                }
            }
        }

        private ActivateType activated = ActivateType.Inactive;

        #region event Links
        /// <summary>
        /// Wired to centerPanel and bottomPanel in the designer, so hovering the picture or its
        /// bottom strip gives the name button its hover look.
        /// </summary>
        private void centerPanel_MouseEnter(object sender, EventArgs e)
        {
            if (Enabled)
            {
                printerName.SetMouseEnterParams();
            }
        }

        private void centerPanel_MouseLeave(object sender, EventArgs e)
        {
            if (Enabled)
            {
                printerName.SetMouseLeaveParams();
            }
        }

        /// <summary>
        /// Every child panel, the label and the name button route Click here; it is re-raised with
        /// this control as sender, and only while enabled. The null check skips the call when
        /// nothing has subscribed.
        /// </summary>
        private void centerPanel_Click(object sender, EventArgs e)
        {
            if (Enabled && Click != null)
                Click(this, e);
        }

        /// <summary>
        /// Same routing and enabled check as centerPanel_Click, for DoubleClick.
        /// </summary>
        private void centerPanel_DoubleClick(object sender, EventArgs e)
        {
            if (Enabled && DoubleClick != null)
                DoubleClick(this, e);
        }
        #endregion
    }
}
