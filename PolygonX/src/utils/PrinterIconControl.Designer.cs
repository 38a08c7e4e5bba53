using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    partial class PrinterIconControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private PanelWithDoubleBuffer topPanel;
        private PanelWithDoubleBuffer bottomPanel;
        private PanelWithDoubleBuffer centerPanel;
        private Label activatedLabel;
        private PanelWithDoubleBuffer iconPanel;
        private ComplexButtonControl printerName;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            centerPanel = new PanelWithDoubleBuffer();
            bottomPanel = new PanelWithDoubleBuffer();
            printerName = new ComplexButtonControl();
            topPanel = new PanelWithDoubleBuffer();
            activatedLabel = new Label();
            iconPanel = new PanelWithDoubleBuffer();
            bottomPanel.SuspendLayout();
            topPanel.SuspendLayout();
            SuspendLayout();
            // 
            // centerPanel
            // 
            centerPanel.BackgroundImage = Properties.Resources._15_designer;
            centerPanel.BackgroundImageLayout = ImageLayout.Center;
            centerPanel.Dock = DockStyle.Fill;
            centerPanel.DoubleBuffer = true;
            centerPanel.IsMyBackgroundDraw = false;
            centerPanel.LeftBottomImage = null;
            centerPanel.Location = new Point(0, 18);
            centerPanel.Name = "centerPanel";
            centerPanel.RightBottomImage = null;
            centerPanel.Size = new Size(126, 69);
            centerPanel.TabIndex = 2;
            centerPanel.Click += centerPanel_Click;
            centerPanel.DoubleClick += centerPanel_DoubleClick;
            centerPanel.MouseEnter += centerPanel_MouseEnter;
            centerPanel.MouseLeave += centerPanel_MouseLeave;
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(printerName);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.DoubleBuffer = true;
            bottomPanel.IsMyBackgroundDraw = false;
            bottomPanel.LeftBottomImage = null;
            bottomPanel.Location = new Point(0, 87);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.RightBottomImage = null;
            bottomPanel.Size = new Size(126, 33);
            bottomPanel.TabIndex = 1;
            bottomPanel.Click += centerPanel_Click;
            bottomPanel.DoubleClick += centerPanel_DoubleClick;
            bottomPanel.MouseEnter += centerPanel_MouseEnter;
            bottomPanel.MouseLeave += centerPanel_MouseLeave;
            // 
            // printerName
            // 
            printerName.BackColor = Color.Transparent;
            printerName.Location = new Point(0, 5);
            printerName.Name = "printerName";
            printerName.Selected = false;
            printerName.Size = new Size(126, 23);
            printerName.SmallButton = true;
            printerName.Style = ComplexButtonState.cbsFlatButton;
            printerName.TabIndex = 0;
            printerName.Text = "Designer";
            printerName.TextAlign = ContentAlignment.MiddleCenter;
            printerName.TextColor = Color.Black;
            printerName.TextFont = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            printerName.Click += centerPanel_Click;
            printerName.DoubleClick += centerPanel_DoubleClick;
            // 
            // topPanel
            // 
            topPanel.Controls.Add(activatedLabel);
            topPanel.Controls.Add(iconPanel);
            topPanel.Dock = DockStyle.Top;
            topPanel.DoubleBuffer = true;
            topPanel.IsMyBackgroundDraw = false;
            topPanel.LeftBottomImage = null;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = "topPanel";
            topPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            topPanel.RightBottomImage = null;
            topPanel.Size = new Size(126, 18);
            topPanel.TabIndex = 0;
            topPanel.Visible = false;
            topPanel.Click += centerPanel_Click;
            topPanel.DoubleClick += centerPanel_DoubleClick;
            // 
            // activatedLabel
            // 
            activatedLabel.Dock = DockStyle.Fill;
            activatedLabel.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            activatedLabel.ForeColor = Color.Red;
            activatedLabel.Location = new Point(28, 0);
            activatedLabel.Name = "activatedLabel";
            activatedLabel.Size = new Size(98, 18);
            activatedLabel.TabIndex = 1;
            activatedLabel.Text = "Не активирован";
            activatedLabel.TextAlign = ContentAlignment.MiddleLeft;
            activatedLabel.Click += centerPanel_Click;
            activatedLabel.DoubleClick += centerPanel_DoubleClick;
            // 
            // iconPanel
            // 
            iconPanel.BackgroundImage = Properties.Resources._8_ne_aktivirovan;
            iconPanel.BackgroundImageLayout = ImageLayout.Center;
            iconPanel.Dock = DockStyle.Left;
            iconPanel.DoubleBuffer = true;
            iconPanel.IsMyBackgroundDraw = false;
            iconPanel.LeftBottomImage = null;
            iconPanel.Location = new Point(10, 0);
            iconPanel.Name = "iconPanel";
            iconPanel.RightBottomImage = null;
            iconPanel.Size = new Size(18, 18);
            iconPanel.TabIndex = 0;
            iconPanel.Click += centerPanel_Click;
            iconPanel.DoubleClick += centerPanel_DoubleClick;
            // 
            // PrinterIconControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(centerPanel);
            Controls.Add(bottomPanel);
            Controls.Add(topPanel);
            DoubleBuffered = true;
            Name = "PrinterIconControl";
            Size = new Size(126, 120);
            bottomPanel.ResumeLayout(false);
            topPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
