/*
 * Builds the fixed white info panels of the account overlay. The base class lays out a caption, a
 * text and an optional button at set pixel positions inside a 351 by 236 area. Each subclass
 * passes its own strings and, where it has a button, forwards the button's click as its own event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.utils;

namespace PolygonX.view.ServiceForms
{
    /// <summary>
    /// A white panel of the account overlay with a caption, a text and, if given, a button.
    /// </summary>
    public abstract class OverlayInfoControl : UserControl
    {
        protected readonly Label captionLabel = new Label();
        protected readonly Label textLabel = new Label();
        protected readonly ButtonWithCustomAlignmentClass button = new ButtonWithCustomAlignmentClass();

        protected OverlayInfoControl(string caption, string text, string buttonText)
        {
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ForeColor = Color.FromArgb(48, 48, 48);
            // Set before the children, because the caption and text bounds below are computed from
            // Width.
            Size = new Size(351, 236);

            captionLabel.Font = new Font("Trebuchet MS", 22, GraphicsUnit.Pixel);
            captionLabel.TextAlign = ContentAlignment.MiddleCenter;
            // The caption spans the full panel width so MiddleCenter centres it on the panel.
            captionLabel.SetBounds(0, 30, Width, 34);
            captionLabel.Text = caption;

            textLabel.Font = new Font("Trebuchet MS", 13, GraphicsUnit.Pixel);
            textLabel.TextAlign = ContentAlignment.TopCenter;
            // A 20 px margin on each side gives the text 311 px of width.
            textLabel.SetBounds(20, 74, Width - 40, 80);
            textLabel.Text = text;

            Controls.Add(captionLabel);
            Controls.Add(textLabel);

            // With null there is no button on screen, so a click handler on the button field never
            // fires; AboutControl passes null.
            if (buttonText != null)
            {
                button.BackgroundImage = Resources.ButtonEnterOn;
                button.BackgroundImageLayout = ImageLayout.None;
                button.Font = new Font("Trebuchet MS", 15, GraphicsUnit.Pixel);
                button.ForeColor = Color.White;
                // Centred horizontally: (351 - 203) / 2 = 74; it ends at 216, leaving 20 px below
                // it.
                button.SetBounds((Width - 203) / 2, 164, 203, 52);
                button.Text = buttonText;
                Controls.Add(button);
            }
        }
    }

    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class AboutControl : OverlayInfoControl
    {
        /// <summary>
        /// No button, so this panel raises no events of its own.
        /// </summary>
        public AboutControl() : base("Polygon X", string.Format("Version {0}", Program.PX_VERSION), null) { }
    }

    /// <summary>
    /// What the installed version brings; OK raises ConfirmClick.
    /// </summary>
    public class ReleaseInfoControl : OverlayInfoControl
    {
        public event EventHandler ConfirmClick;

        /// <summary>
        /// The version shows in the caption here, not in the text as in AboutControl.
        /// </summary>
        public ReleaseInfoControl() : base(string.Format("Polygon X {0}", Program.PX_VERSION), Trans.T("L_RELEASE_INFO"), "OK")
        {
            button.Click += (s, e) => ConfirmClick?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A piece of advice shown while a task is slicing; the button raises Closing.
    /// </summary>
    public class AdviceControl : OverlayInfoControl
    {
        public event EventHandler Closing;

        public AdviceControl() : base(Trans.T("L_ADVICE"), Trans.T("L_ADVICE_TEXT"), "OK")
        {
            button.Click += (s, e) => Closing?.Invoke(this, EventArgs.Empty);
        }
    }
}
