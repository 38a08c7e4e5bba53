using System;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A numeric field (a NumericUpDown inside a UserControl, so handlers can treat it as one).
    /// In mixed mode (the selected models differ) it shows no number until a value is set.
    /// </summary>
    public class MyNumericUpDown : UserControl
    {
        protected readonly NumericUpDown box = new NumericUpDown();
        private bool isMixedMode;

        public event EventHandler ValueChanged;

        public MyNumericUpDown()
        {
            box.Dock = DockStyle.Fill;
            box.BorderStyle = BorderStyle.FixedSingle;
            box.ValueChanged += (s, e) =>
            {
                isMixedMode = false;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
            Controls.Add(box);
        }

        public decimal Value
        {
            get { return box.Value; }
            set { box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value)); }
        }

        public decimal Minimum
        {
            get { return box.Minimum; }
            set { box.Minimum = value; }
        }

        public decimal Maximum
        {
            get { return box.Maximum; }
            set { box.Maximum = value; }
        }

        public decimal Increment
        {
            get { return box.Increment; }
            set { box.Increment = value; }
        }

        public int DecimalPlaces
        {
            get { return box.DecimalPlaces; }
            set { box.DecimalPlaces = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return box.TextAlign; }
            set { box.TextAlign = value; }
        }

        public bool IsMixedMode
        {
            get { return isMixedMode; }
            set
            {
                isMixedMode = value;
                box.Text = value ? "" : box.Value.ToString("F" + box.DecimalPlaces);
            }
        }
    }

    /// <summary>
    /// The small numeric field of the task editor; the mouse wheel can be switched off.
    /// </summary>
    public class MyNumericUpDownCompact : MyNumericUpDown
    {
        public bool CanChangeValueByMouseWheel { get; set; } = true;

        public MyNumericUpDownCompact()
        {
            box.MouseWheel += (s, e) =>
            {
                if (!CanChangeValueByMouseWheel && e is HandledMouseEventArgs h)
                    h.Handled = true;
            };
        }
    }
}
