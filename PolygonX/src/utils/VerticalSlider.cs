using System;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The layer slider beside the job preview: a vertical track bar whose Value is kept within
    /// Minimum..Maximum instead of throwing.
    /// </summary>
    public class VerticalSlider : TrackBar
    {
        public VerticalSlider()
        {
            Orientation = Orientation.Vertical;
            TickStyle = TickStyle.None;
        }

        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}
