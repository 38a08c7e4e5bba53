using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A combo box whose items can be given as a string array; in mixed mode (the selected models
    /// differ) it shows no text until a new choice is made.
    /// </summary>
    public class CustomComboBoxBN : ComboBox
    {
        private bool isMixedMode;

        /// <summary>
        /// A list without a text field, so a transparent BackColor is accepted (Mono's text field
        /// refuses it).
        /// </summary>
        public CustomComboBoxBN()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool IsMixedMode
        {
            get { return isMixedMode; }
            set
            {
                isMixedMode = value;
                Invalidate();
            }
        }

        public string[] ItemsArray
        {
            get { return Items.Cast<object>().Select(x => x.ToString()).ToArray(); }
            set
            {
                Items.Clear();
                if (value != null)
                    Items.AddRange(value);
            }
        }

        public bool IsDroppedDown
        {
            get { return DroppedDown; }
            set { DroppedDown = value; }
        }

        public Image TransparentImage { get; set; }
        public bool UseFocusFrame { get; set; }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            isMixedMode = false;
            base.OnSelectedIndexChanged(e);
        }
    }
}
