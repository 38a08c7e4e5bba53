using System;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A check box with a mixed state (the selected models differ), shown as indeterminate until
    /// it is checked or unchecked.
    /// </summary>
    public class CustomCheckBox : CheckBox
    {
        private bool isMixedMode;

        public bool IsMixedMode
        {
            get { return isMixedMode; }
            set
            {
                if (isMixedMode != value)
                {
                    isMixedMode = value;
                    Invalidate();
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            isMixedMode = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (isMixedMode)
                ControlPaint.DrawMixedCheckBox(pevent.Graphics, 0, (Height - 13) / 2, 13, 13, ButtonState.Checked);
        }
    }
}
