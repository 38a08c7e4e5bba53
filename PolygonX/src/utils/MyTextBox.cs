/*
 * Wraps an inner masked text box and a right-docked label, forwarding the box's key, click and
 * text events to the outer control so handlers attach to it. In value-box mode the number lives in
 * a field apart from the text. ShowValue writes that field into the box, and Commit parses the box
 * back through the Value setter, which clamps, rounds and raises ValueChanged. Commit runs on
 * Enter and when the box is left; Up and Down change the field directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A text field (a MaskedTextBox inside a UserControl, so handlers can treat it as one) with a
    /// fixed text after it (a unit such as "мм"). As a value box (IsValueBox) it holds a decimal
    /// Value kept within Minimum..Maximum: typed text becomes the value on Enter or on leaving the
    /// field, Up/Down step it by Increment. ErrorState draws a red frame; mixed mode (the selected
    /// models differ) shows no number until a value is entered.
    /// </summary>
    public class MyTextBox : UserControl
    {
        private readonly MaskedTextBox box = new MaskedTextBox();
        private readonly Label fixedLabel = new Label();
        private decimal value, minimum, maximum = 100, increment = 1;
        private int decimalPlaces;
        private bool isValueBox, isMixedMode, errorState;

        public event EventHandler ValueChanged;

        public MyTextBox()
        {
            // The padding keeps the docked box and label inside the one-pixel frame that OnPaint
            // draws.
            Padding = new Padding(4, 8, 4, 4);
            BackColor = Color.White;
            box.BorderStyle = BorderStyle.None;
            box.Dock = DockStyle.Fill;
            fixedLabel.Dock = DockStyle.Right;
            fixedLabel.AutoSize = true;
            Controls.Add(box);
            Controls.Add(fixedLabel);
            box.TextChanged += (s, e) => OnTextChanged(e);
            // Stepping runs before OnKeyDown, so KeyDown handlers already see the new Value.
            box.KeyDown += (s, e) => { StepByKey(e); OnKeyDown(e); };
            box.KeyUp += (s, e) => OnKeyUp(e);
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.Click += (s, e) => OnClick(e);
            box.Leave += (s, e) => Commit();
            // Focus changes repaint so the frame colour follows focus.
            box.GotFocus += (s, e) => Invalidate();
            box.LostFocus += (s, e) => Invalidate();
        }

        public decimal Value
        {
            get { return value; }
            set
            {
                // Clamped first, then rounded to decimalPlaces with halves to even. Example: range
                // 0..100 with one place turns 123.4 into 100 and 12.34 into 12.3.
                decimal v = Math.Round(Math.Max(minimum, Math.Min(maximum, value)), decimalPlaces);
                bool changed = v != this.value;
                this.value = v;
                isMixedMode = false;
                // The text is rewritten even when the value is unchanged, so stray edits are
                // replaced; only a real change raises ValueChanged.
                ShowValue();
                if (changed)
                    ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Changing the bounds does not re-clamp the stored value.
        /// </summary>
        public decimal Minimum { get { return minimum; } set { minimum = value; } }
        public decimal Maximum { get { return maximum; } set { maximum = value; } }
        public decimal Increment { get { return increment; } set { increment = value; } }

        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            // Only the display is refreshed; the stored value is not rounded again until the next
            // assignment.
            set { decimalPlaces = value; ShowValue(); }
        }

        public bool IsValueBox
        {
            get { return isValueBox; }
            set { isValueBox = value; ShowValue(); }
        }

        public bool IsMixedMode
        {
            get { return isMixedMode; }
            set
            {
                isMixedMode = value;
                if (value)
                    box.Text = "";
                else
                    ShowValue();
            }
        }

        public bool ErrorState
        {
            get { return errorState; }
            set { errorState = value; Invalidate(); }
        }

        public bool UseFocusFrame { get; set; }

        [DefaultValue("")]
        public string Mask
        {
            get { return box.Mask; }
            set { box.Mask = value; }
        }

        public MaskedTextProvider MaskedTextProvider => box.MaskedTextProvider;

        public string TextString
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public string FixedText
        {
            get { return fixedLabel.Text; }
            set { fixedLabel.Text = value; }
        }

        public Color FixedColor
        {
            get { return fixedLabel.ForeColor; }
            set { fixedLabel.ForeColor = value; }
        }

        public Font FixedFont
        {
            get { return fixedLabel.Font; }
            set { fixedLabel.Font = value; }
        }

        public int SelectionStart
        {
            get { return box.SelectionStart; }
            set { box.SelectionStart = value; }
        }

        public void Select(int start, int length)
        {
            box.Select(start, length);
        }

        private void ShowValue()
        {
            if (isValueBox && !isMixedMode)
                box.Text = value.ToString("F" + decimalPlaces, CultureInfo.InvariantCulture);
        }

        private void Commit()
        {
            // A blank field in mixed mode stays blank instead of being parsed.
            if (!isValueBox || (isMixedMode && box.Text == ""))
                return;
            decimal typed;
            // A comma is turned into a dot first, so "12,5" and "12.5" both give 12.5; text that
            // does not parse is replaced by the stored value.
            if (decimal.TryParse(box.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out typed))
                Value = typed;
            else
                ShowValue();
        }

        private void StepByKey(KeyEventArgs e)
        {
            if (!isValueBox)
                return;
            // Up and Down step from the stored value, not from typed text that has not been
            // committed; the Value setter clamps the result.
            if (e.KeyCode == Keys.Enter)
                Commit();
            else if (e.KeyCode == Keys.Up)
                Value = value + increment;
            else if (e.KeyCode == Keys.Down)
                Value = value - increment;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Red for error takes precedence, and the focus colour is used only when UseFocusFrame
            // is set and the inner box has focus.
            Color frame = errorState ? Color.Red : (UseFocusFrame && box.Focused ? Color.FromArgb(162, 175, 222) : Color.FromArgb(205, 205, 205));
            using (Pen pen = new Pen(frame))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
