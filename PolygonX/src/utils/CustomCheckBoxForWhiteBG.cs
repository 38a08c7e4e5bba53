/*
 * A check box for light backgrounds that draws itself from bitmap resources over a copy of its
 * parent's painted surface, so it looks transparent. OnPaint first repaints the parent's
 * background and content into this control's area, then draws one of three images (mixed, checked
 * or unchecked), the text and a focus underline. When the control is disabled, the image is
 * brightened through one shared static ImageAttributes and the text turns light grey. IsMixedMode
 * forces the mixed image whatever Checked says. Any change of Checked clears it.
 */
using PolygonX.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    public class CustomCheckBoxForWhiteBG : CheckBox
    {
        /// <summary>
        /// When true, the mixed image is drawn instead of the checked or unchecked one.
        /// </summary>
        private bool _isMixedMode = false;

        /// <summary>
        /// Shared by every instance and built once in the static constructor; only disabled
        /// painting uses it.
        /// </summary>
        private static ImageAttributes attributes;

        static CustomCheckBoxForWhiteBG()
        {
            attributes = new ImageAttributes();

            // Create a new ColorMatrix.
            float[][] matrixItems = {
                                new float[] {1, 0, 0, 0, 0},
                                new float[] {0, 1, 0, 0, 0},
                                new float[] {0, 0, 1, 0, 0},
                                new float[] {0, 0, 0, 1, 0},
                                new float[] {.1f, .1f, .1f, 0, 1}};

            ColorMatrix colorMatrix = new ColorMatrix(matrixItems);

            attributes.SetColorMatrix(colorMatrix);
        }

        public bool IsMixedMode
        {
            get
            {
                return _isMixedMode;
            }
            set
            {
                // Repaint only on a real change, so setting the same value twice causes no extra
                // redraw.
                if (_isMixedMode != value)
                {
                    _isMixedMode = value;
                    Invalidate();
                }
            }
        }

        protected void PaintTransparentBackground(Graphics graphics, Rectangle clipRect)
        {
            graphics.Clear(Color.Transparent);

            if (Parent != null)
            {
                // Moves the clip rectangle into the parent's coordinates, for example (0,0,20,20)
                // at Location (21,86) becomes (21,86,20,20).
                clipRect.Offset(Location);
                PaintEventArgs e = new PaintEventArgs(graphics, clipRect);

                GraphicsState state = graphics.Save();
                graphics.SmoothingMode = SmoothingMode.HighSpeed;

                try
                {
                    // Shifts the origin so the parent, drawing in its own coordinates, lands
                    // exactly under this control.
                    graphics.TranslateTransform(-Location.X, -Location.Y);

                    // The parent's background must come before its foreground, just as the parent
                    // would paint itself.
                    InvokePaintBackground(Parent, e);
                    InvokePaint(Parent, e);
                }
                finally
                {
                    graphics.Restore(state);
                    clipRect.Offset(-Location.X, -Location.Y);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base CheckBox drawing is painted over by the parent's background in the next
            // step.
            base.OnPaint(e);

            PaintTransparentBackground(e.Graphics, e.ClipRectangle);

            Image chekBoxImage;

            if (_isMixedMode)
            {
                // Mixed mode overrides Checked.
                chekBoxImage = Resources.MMCheckBoxSelected;
            }
            else
            {
                if (this.Checked)
                {
                    chekBoxImage = Resources._7_chekbox_aktiv_navedenie;
                }
                else
                {
                    chekBoxImage = Resources._12_chek_box_navedenie;
                }
            }

            Rectangle source = new Rectangle(0, 0, chekBoxImage.Width, chekBoxImage.Height);

            if (Enabled)
            {
                using (TextureBrush brush = new TextureBrush(chekBoxImage, source))
                {
                    // Moves the texture origin to the rectangle's corner at (2,2), so the whole
                    // image fits the rectangle without wrapping.
                    brush.TranslateTransform(2, 2);

                    e.Graphics.FillRectangle(brush, new Rectangle(2, 2, chekBoxImage.Width, chekBoxImage.Height));
                }
            }
            else
            {
                using (TextureBrush brush = new TextureBrush(chekBoxImage, source, attributes))
                {
                    brush.TranslateTransform(2, 2);

                    e.Graphics.FillRectangle(brush, new Rectangle(2, 2, chekBoxImage.Width, chekBoxImage.Height));
                }
            }

            SizeF textSize = new SizeF();
            textSize = e.Graphics.MeasureString(Text, Font);

            Color textColor;
            if (Enabled)
            {
                textColor = ForeColor;
            }
            else
            {
                textColor = Color.FromArgb(205, 205, 205);
            }

            using (SolidBrush brush = new SolidBrush(textColor))
            {
                // Text starts 6 px right of the image and is centred vertically, less 1 px. With
                // Height 20 and a text height of 18, y = 1 - 1 = 0.
                e.Graphics.DrawString(Text, Font, brush, chekBoxImage.Width + 6, (int)((Height - textSize.Height) / 2) - 1);
            }

            if (Focused)
            {
                var rt = ClientRectangle;

                using (var pen = new Pen(Color.FromArgb(162, 175, 222), 1))
                {
                    // Draws a 1 px underline along the bottom row, from the text start to the
                    // right edge, instead of a focus rectangle.
                    e.Graphics.DrawLine(pen, new Point(rt.X + chekBoxImage.Width + 6, rt.Y + rt.Height - (int)pen.Width),
                        new Point(rt.X + rt.Width, rt.Y + rt.Height - (int)pen.Width));
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // Cleared before the base raises CheckedChanged, so handlers already see IsMixedMode
            // as false.
            _isMixedMode = false;

            base.OnCheckedChanged(e);
        }
    }
}
