/*
 * Shows a fixed 840x55 strip of three clickable tabs (model, task, net), each a panel holding an
 * icon and a label, with a thin progress strip under each. The SelectedMode setter restyles the
 * tabs so one shows the active colours and icon and the other two the passive ones. Hover handlers
 * switch a tab to the hovered look and restore it on leave. Clicks on a panel, its icon or its
 * label all end in Buttons_Click, which sets SelectedMode and raises SelectedModeChanged. The four
 * progress methods route each call to the AnimatedProgressPanel under the tab named by mode, while
 * Tags carry the state: each panel's Tag holds its mode and each icon's Tag its two bitmaps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    public class NavigationPanel : UserControl
    {
        /// <summary>
        /// Two-entry image arrays stored in each icon's Tag: index 0 is the active bitmap and index
        /// 1 the passive one, which is how the SetPanel methods index them.
        /// </summary>
        private Bitmap[] modelImageList;
        private Bitmap[] taskImageList;
        private Bitmap[] netImageList;

        private NavigationMode selectedMode;
        /// <summary>
        /// Restyling happens only when the value changes, so assigning the current mode does
        /// nothing; a mode outside the three cases is stored but leaves every tab as it was. The
        /// setter never raises SelectedModeChanged, so setting it from code changes the look
        /// silently.
        /// </summary>
        public NavigationMode SelectedMode
        {
            get { return selectedMode; }
            set
            {
                if (selectedMode != value)
                {
                    selectedMode = value;

                    // Layout is suspended around the three restyles so it runs once afterwards
                    // rather than between them.
                    this.SuspendLayout();
                    switch (selectedMode)
                    {
                        case NavigationMode.nmModel:
                            {
                                SetPanelActive(modelPanel);
                                SetPanelPassive(taskPanel);
                                SetPanelPassive(netPanel);

                                break;
                            }
                        case NavigationMode.nmTask:
                            {
                                SetPanelPassive(modelPanel);
                                SetPanelActive(taskPanel);
                                SetPanelPassive(netPanel);

                                break;
                            }
                        case NavigationMode.nmNet:
                            {
                                SetPanelPassive(modelPanel);
                                SetPanelPassive(taskPanel);
                                SetPanelActive(netPanel);

                                break;
                            }
                    }
                    this.ResumeLayout();
                }
            }
        }


        /// <summary>
        /// Raised by Buttons_Click on every click, even when the clicked tab was already selected,
        /// carrying the mode just assigned.
        /// </summary>
        public event EventHandler<NavigationMode> SelectedModeChanged;

        private AnimatedProgressPanel modelAnimatedPP;
        private AnimatedProgressPanel taskAnimatedPP;
        private AnimatedProgressPanel netAnimatedPP;

        /// <summary>
        /// The active and passive colours equal the BackColor and ForeColor the designer gives
        /// modelPanel and the other two panels, so the starting look matches the model tab drawn as
        /// active.
        /// </summary>
        private Color activePanelColor = Color.FromArgb(131, 147, 202);
        private Color activeTextColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Hover keeps the active text colour and active icon but uses a lighter background.
        /// </summary>
        private Color hoveredPanelColor = Color.FromArgb(158, 170, 213);

        private Color passivePanelColor = Color.FromArgb(235, 235, 235);
        private Color passiveTextColor = Color.FromArgb(48, 48, 48);

        private IContainer components = null;
        private PanelWithDoubleBuffer modelPanel;
        private PictureBox modelIcon;
        private PanelWithDoubleBuffer taskPanel;
        private PanelWithDoubleBuffer netPanel;
        private Label modelLabel;
        private Label taskLabel;
        private PictureBox taskIcon;
        private Label netLabel;
        private PictureBox netIcon;
        private PanelWithDoubleBuffer modelProgressPanel;
        private PanelWithDoubleBuffer taskProgressPanel;
        private PanelWithDoubleBuffer netProgressPanel;

        public NavigationPanel()
        {
            // InitializeComponent must run first, because it creates every control used below; the
            // designer's string tags "0", "1" and "2" are then replaced with NavigationMode
            // values, since every handler unboxes Tag with (NavigationMode) and that cast would
            // throw on a string.
            InitializeComponent();

            // Сохраняем режимы для кнопок
            modelPanel.Tag = NavigationMode.nmModel;
            taskPanel.Tag = NavigationMode.nmTask;
            netPanel.Tag = NavigationMode.nmNet;

            // Загружаем изображения
            modelImageList = new Bitmap[2];
            modelImageList[0] = Properties.Resources.modelActive;
            modelImageList[1] = Properties.Resources.modelPassive;
            // The icon's Tag is the only place the SetPanel methods look for images, so each array
            // must be attached here.
            modelIcon.Tag = modelImageList;
            taskImageList = new Bitmap[2];
            taskImageList[0] = Properties.Resources.taskActive;
            taskImageList[1] = Properties.Resources.taskPassive;
            taskIcon.Tag = taskImageList;
            netImageList = new Bitmap[2];
            netImageList[0] = Properties.Resources.netActive;
            netImageList[1] = Properties.Resources.netPassive;
            netIcon.Tag = netImageList;

            // Анимированные строки состояния
            modelAnimatedPP = new AnimatedProgressPanel(Main.main);
            modelAnimatedPP.Location = new Point(0, 0);
            // Dock Fill stretches each animated panel over its 280x5 strip under the matching tab.
            modelAnimatedPP.Dock = System.Windows.Forms.DockStyle.Fill;
            modelAnimatedPP.Period = 30;
            modelAnimatedPP.Increment = 2;
            modelProgressPanel.Controls.Add(modelAnimatedPP);

            taskAnimatedPP = new AnimatedProgressPanel(Main.main);
            taskAnimatedPP.Location = new Point(0, 0);
            taskAnimatedPP.Dock = System.Windows.Forms.DockStyle.Fill;
            taskAnimatedPP.Period = 30;
            taskAnimatedPP.Increment = 2;
            taskProgressPanel.Controls.Add(taskAnimatedPP);

            netAnimatedPP = new AnimatedProgressPanel(Main.main);
            netAnimatedPP.Location = new Point(0, 0);
            netAnimatedPP.Dock = System.Windows.Forms.DockStyle.Fill;
            netAnimatedPP.Period = 30;
            netAnimatedPP.Increment = 2;
            netProgressPanel.Controls.Add(netAnimatedPP);


            // Runs last so the translated captions replace the designer's default label texts.
            translate();
        }

        /// <summary>
        /// Can be called again to fetch the captions anew from Trans.T; the labels are AutoSize, so
        /// their width follows the new text.
        /// </summary>
        public void translate() {

            modelLabel.Text = Trans.T("NP_MODEL");
            taskLabel.Text = Trans.T("NP_TASK");
            netLabel.Text = Trans.T("NP_NET");

        }

        /// <summary>
        /// Each SetPanel method expects the panel to hold at least one Label and one PictureBox
        /// whose Tag is a two-entry Bitmap[]; First() throws InvalidOperationException when either
        /// is missing, and a Tag of another type makes the cast give null, so the indexing throws.
        /// </summary>
        private void SetPanelActive(Panel panel)
        {
            panel.Controls.OfType<Label>().First().ForeColor = activeTextColor;
            PictureBox pictureBox = panel.Controls.OfType<PictureBox>().First();
            pictureBox.Image = (pictureBox.Tag as Bitmap[])[0];
            panel.BackColor = activePanelColor;
        }

        private void SetPanelHovered(Panel panel)
        {
            panel.Controls.OfType<Label>().First().ForeColor = activeTextColor;
            PictureBox pictureBox = panel.Controls.OfType<PictureBox>().First();
            pictureBox.Image = (pictureBox.Tag as Bitmap[])[0];
            panel.BackColor = hoveredPanelColor;
        }

        /// <summary>
        /// The passive look takes the second bitmap, index 1.
        /// </summary>
        private void SetPanelPassive(Panel panel)
        {
            panel.Controls.OfType<Label>().First().ForeColor = passiveTextColor;
            PictureBox pictureBox = panel.Controls.OfType<PictureBox>().First();
            pictureBox.Image = (pictureBox.Tag as Bitmap[])[1];
            panel.BackColor = passivePanelColor;
        }

        #region Buttons events

        private void Buttons_MouseEnter(object sender, EventArgs e)
        {
            PanelWithDoubleBuffer topFill = sender as PanelWithDoubleBuffer;
            SetPanelHovered(topFill);
        }

        /// <summary>
        /// The panel also receives MouseLeave when the pointer moves onto its own icon or label, so
        /// the cursor is tested against the panel's client rectangle and the hovered look is kept
        /// while it is still inside.
        /// </summary>
        private void Buttons_MouseLeave(object sender, EventArgs e)
        {
            PanelWithDoubleBuffer topFill = sender as PanelWithDoubleBuffer;
            if (topFill.ClientRectangle.Contains(topFill.PointToClient(Control.MousePosition)))
                return;

            // Once the pointer is outside, the selected tab falls back to the active look and the
            // others to passive.
            if ((NavigationMode)topFill.Tag == SelectedMode)
                SetPanelActive(topFill);
            else
                SetPanelPassive(topFill);
        }

        /// <summary>
        /// Icons and labels pass hover on to their parent panel so the whole tab lights up, not
        /// only the child under the cursor.
        /// </summary>
        private void Icon_and_Text_MouseEnter(object sender, EventArgs e)
        {
            PanelWithDoubleBuffer parent = (sender as Control).Parent as PanelWithDoubleBuffer;
            SetPanelHovered(parent);
        }

        /// <summary>
        /// Unlike the panel handler, this restores the parent's look without checking where the
        /// pointer went.
        /// </summary>
        private void Icon_and_Text_MouseLeave(object sender, EventArgs e)
        {
            PanelWithDoubleBuffer parent = (sender as Control).Parent as PanelWithDoubleBuffer;
            if ((NavigationMode)parent.Tag == SelectedMode)
                SetPanelActive(parent);
            else
                SetPanelPassive(parent);
        }

        /// <summary>
        /// The setter restyles before the event fires, so subscribers that read SelectedMode
        /// already see the new value.
        /// </summary>
        private void Buttons_Click(object sender, EventArgs e)
        {
            PanelWithDoubleBuffer topFill = sender as PanelWithDoubleBuffer;
            SelectedMode = (NavigationMode)topFill.Tag;
            SelectedModeChanged?.Invoke(this, SelectedMode);
        }


        /// <summary>
        /// Icon and label clicks are forwarded with the parent panel as sender, so Buttons_Click
        /// gets the panel whose Tag carries the mode.
        /// </summary>
        private void Icons_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            PanelWithDoubleBuffer parent = pictureBox.Parent as PanelWithDoubleBuffer;
            Buttons_Click(parent, e);
        }
        private void Text_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            PanelWithDoubleBuffer parent = label.Parent as PanelWithDoubleBuffer;
            Buttons_Click(parent, e);
        }

        #endregion

        #region AnimatedProgressPaneControl

        /// <summary>
        /// Each of these four methods picks the AnimatedProgressPanel under the tab named by mode
        /// and passes the other arguments through unchanged; a mode outside the three cases is
        /// ignored.
        /// </summary>
        public void SetAnimatedInfoText(NavigationMode mode, string message, ProgressID UID, string UUID = null)
        {
            switch (mode)
            {
                case NavigationMode.nmModel:
                    modelAnimatedPP.SetAnimatedInfoText(message, UID, UUID);
                    break;
                case NavigationMode.nmTask:
                    taskAnimatedPP.SetAnimatedInfoText(message, UID, UUID);
                    break;
                case NavigationMode.nmNet:
                    netAnimatedPP.SetAnimatedInfoText(message, UID, UUID);
                    break;
            }
        }

        public void SetInfoLabelText(NavigationMode mode, string message, ProgressID UID, string UUID = null)
        {
            switch (mode)
            {
                case NavigationMode.nmModel:
                    modelAnimatedPP.SetInfoLabelText(message, UID, UUID);
                    break;
                case NavigationMode.nmTask:
                    taskAnimatedPP.SetInfoLabelText(message, UID, UUID);
                    break;
                case NavigationMode.nmNet:
                    netAnimatedPP.SetInfoLabelText(message, UID, UUID);
                    break;
            }
        }

        public void SetInfoProgress(NavigationMode mode, int value, ProgressID UID, string UUID = null)
        {
            switch (mode)
            {
                case NavigationMode.nmModel:
                    modelAnimatedPP.SetInfoProgress(value, UID, UUID);
                    break;
                case NavigationMode.nmTask:
                    taskAnimatedPP.SetInfoProgress(value, UID, UUID);
                    break;
                case NavigationMode.nmNet:
                    netAnimatedPP.SetInfoProgress(value, UID, UUID);
                    break;
            }
        }
        public void HideInfoText(NavigationMode mode, ProgressID UID, string UUID = null)
        {
            switch (mode)
            {
                case NavigationMode.nmModel:
                    modelAnimatedPP.HideInfoText(UID, UUID);
                    break;
                case NavigationMode.nmTask:
                    taskAnimatedPP.HideInfoText(UID, UUID);
                    break;
                case NavigationMode.nmNet:
                    netAnimatedPP.HideInfoText(UID, UUID);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// components is never assigned in this class, so disposal comes down to base.Dispose,
        /// which also disposes the child controls.
        /// </summary>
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
        /// Lays out three 280x50 tab panels at x = 0, 280 and 560 and a 280x5 progress strip under
        /// each at y = 50, giving the fixed 840x55 size that MinimumSize and MaximumSize pin. It
        /// also wires the click and hover handlers of every panel, label and icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.netProgressPanel = new PanelWithDoubleBuffer();
            this.taskProgressPanel = new PanelWithDoubleBuffer();
            this.modelProgressPanel = new PanelWithDoubleBuffer();
            this.netPanel = new PanelWithDoubleBuffer();
            this.netLabel = new System.Windows.Forms.Label();
            this.taskPanel = new PanelWithDoubleBuffer();
            this.taskLabel = new System.Windows.Forms.Label();
            this.modelPanel = new PanelWithDoubleBuffer();
            this.modelLabel = new System.Windows.Forms.Label();
            this.netIcon = new System.Windows.Forms.PictureBox();
            this.taskIcon = new System.Windows.Forms.PictureBox();
            this.modelIcon = new System.Windows.Forms.PictureBox();
            this.netPanel.SuspendLayout();
            this.taskPanel.SuspendLayout();
            this.modelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.netIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // netProgressPanel
            // 
            this.netProgressPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.netProgressPanel.DoubleBuffer = true;
            this.netProgressPanel.IsMyBackgroundDraw = false;
            this.netProgressPanel.LeftBottomImage = null;
            this.netProgressPanel.Location = new System.Drawing.Point(560, 50);
            this.netProgressPanel.Name = "netProgressPanel";
            this.netProgressPanel.RightBottomImage = null;
            this.netProgressPanel.Size = new System.Drawing.Size(280, 5);
            this.netProgressPanel.TabIndex = 5;
            // 
            // taskProgressPanel
            // 
            this.taskProgressPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.taskProgressPanel.DoubleBuffer = true;
            this.taskProgressPanel.IsMyBackgroundDraw = false;
            this.taskProgressPanel.LeftBottomImage = null;
            this.taskProgressPanel.Location = new System.Drawing.Point(280, 50);
            this.taskProgressPanel.Name = "taskProgressPanel";
            this.taskProgressPanel.RightBottomImage = null;
            this.taskProgressPanel.Size = new System.Drawing.Size(280, 5);
            this.taskProgressPanel.TabIndex = 4;
            // 
            // modelProgressPanel
            // 
            this.modelProgressPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.modelProgressPanel.DoubleBuffer = true;
            this.modelProgressPanel.IsMyBackgroundDraw = false;
            this.modelProgressPanel.LeftBottomImage = null;
            this.modelProgressPanel.Location = new System.Drawing.Point(0, 50);
            this.modelProgressPanel.Name = "modelProgressPanel";
            this.modelProgressPanel.RightBottomImage = null;
            this.modelProgressPanel.Size = new System.Drawing.Size(280, 5);
            this.modelProgressPanel.TabIndex = 3;
            // 
            // netPanel
            // 
            this.netPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.netPanel.Controls.Add(this.netLabel);
            this.netPanel.Controls.Add(this.netIcon);
            this.netPanel.DoubleBuffer = true;
            this.netPanel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.netPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.netPanel.IsMyBackgroundDraw = false;
            this.netPanel.LeftBottomImage = null;
            this.netPanel.Location = new System.Drawing.Point(560, 0);
            this.netPanel.Name = "netPanel";
            this.netPanel.RightBottomImage = null;
            this.netPanel.Size = new System.Drawing.Size(280, 50);
            this.netPanel.TabIndex = 2;
            this.netPanel.Tag = "2";
            this.netPanel.Click += new System.EventHandler(this.Buttons_Click);
            this.netPanel.MouseEnter += new System.EventHandler(this.Buttons_MouseEnter);
            this.netPanel.MouseLeave += new System.EventHandler(this.Buttons_MouseLeave);
            // 
            // netLabel
            // 
            this.netLabel.AutoSize = true;
            this.netLabel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.netLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.netLabel.Location = new System.Drawing.Point(89, 14);
            this.netLabel.Name = "netLabel";
            this.netLabel.Size = new System.Drawing.Size(105, 23);
            this.netLabel.TabIndex = 2;
            this.netLabel.Text = "Мониторинг";
            this.netLabel.Click += new System.EventHandler(this.Text_Click);
            this.netLabel.MouseEnter += new System.EventHandler(this.Icon_and_Text_MouseEnter);
            this.netLabel.MouseLeave += new System.EventHandler(this.Icon_and_Text_MouseLeave);
            // 
            // taskPanel
            // 
            this.taskPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.taskPanel.Controls.Add(this.taskLabel);
            this.taskPanel.Controls.Add(this.taskIcon);
            this.taskPanel.DoubleBuffer = true;
            this.taskPanel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.taskPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.taskPanel.IsMyBackgroundDraw = false;
            this.taskPanel.LeftBottomImage = null;
            this.taskPanel.Location = new System.Drawing.Point(280, 0);
            this.taskPanel.Name = "taskPanel";
            this.taskPanel.RightBottomImage = null;
            this.taskPanel.Size = new System.Drawing.Size(280, 50);
            this.taskPanel.TabIndex = 1;
            this.taskPanel.Tag = "1";
            this.taskPanel.Click += new System.EventHandler(this.Buttons_Click);
            this.taskPanel.MouseEnter += new System.EventHandler(this.Buttons_MouseEnter);
            this.taskPanel.MouseLeave += new System.EventHandler(this.Buttons_MouseLeave);
            // 
            // taskLabel
            // 
            this.taskLabel.AutoSize = true;
            this.taskLabel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.taskLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.taskLabel.Location = new System.Drawing.Point(89, 14);
            this.taskLabel.Name = "taskLabel";
            this.taskLabel.Size = new System.Drawing.Size(155, 23);
            this.taskLabel.TabIndex = 2;
            this.taskLabel.Text = "Просмотр задания";
            this.taskLabel.Click += new System.EventHandler(this.Text_Click);
            this.taskLabel.MouseEnter += new System.EventHandler(this.Icon_and_Text_MouseEnter);
            this.taskLabel.MouseLeave += new System.EventHandler(this.Icon_and_Text_MouseLeave);
            // 
            // modelPanel
            // 
            this.modelPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(147)))), ((int)(((byte)(202)))));
            this.modelPanel.Controls.Add(this.modelLabel);
            this.modelPanel.Controls.Add(this.modelIcon);
            this.modelPanel.DoubleBuffer = true;
            this.modelPanel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.modelPanel.ForeColor = System.Drawing.Color.White;
            this.modelPanel.IsMyBackgroundDraw = false;
            this.modelPanel.LeftBottomImage = null;
            this.modelPanel.Location = new System.Drawing.Point(0, 0);
            this.modelPanel.Name = "modelPanel";
            this.modelPanel.RightBottomImage = null;
            this.modelPanel.Size = new System.Drawing.Size(280, 50);
            this.modelPanel.TabIndex = 0;
            this.modelPanel.Tag = "0";
            this.modelPanel.Click += new System.EventHandler(this.Buttons_Click);
            this.modelPanel.MouseEnter += new System.EventHandler(this.Buttons_MouseEnter);
            this.modelPanel.MouseLeave += new System.EventHandler(this.Buttons_MouseLeave);
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = true;
            this.modelLabel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.modelLabel.ForeColor = System.Drawing.Color.White;
            this.modelLabel.Location = new System.Drawing.Point(89, 14);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(143, 23);
            this.modelLabel.TabIndex = 1;
            this.modelLabel.Text = "Создать задание";
            this.modelLabel.Click += new System.EventHandler(this.Text_Click);
            this.modelLabel.MouseEnter += new System.EventHandler(this.Icon_and_Text_MouseEnter);
            this.modelLabel.MouseLeave += new System.EventHandler(this.Icon_and_Text_MouseLeave);
            // 
            // netIcon
            // 
            this.netIcon.BackColor = System.Drawing.Color.Transparent;
            this.netIcon.Image = global::PolygonX.Properties.Resources.netPassive;
            this.netIcon.Location = new System.Drawing.Point(40, 11);
            this.netIcon.Name = "netIcon";
            this.netIcon.Size = new System.Drawing.Size(28, 28);
            this.netIcon.TabIndex = 1;
            this.netIcon.TabStop = false;
            this.netIcon.Click += new System.EventHandler(this.Icons_Click);
            this.netIcon.MouseEnter += new System.EventHandler(this.Icon_and_Text_MouseEnter);
            this.netIcon.MouseLeave += new System.EventHandler(this.Icon_and_Text_MouseLeave);
            // 
            // taskIcon
            // 
            this.taskIcon.BackColor = System.Drawing.Color.Transparent;
            this.taskIcon.Image = global::PolygonX.Properties.Resources.taskPassive;
            this.taskIcon.Location = new System.Drawing.Point(40, 11);
            this.taskIcon.Name = "taskIcon";
            this.taskIcon.Size = new System.Drawing.Size(28, 28);
            this.taskIcon.TabIndex = 1;
            this.taskIcon.TabStop = false;
            this.taskIcon.Click += new System.EventHandler(this.Icons_Click);
            this.taskIcon.MouseEnter += new System.EventHandler(this.Icon_and_Text_MouseEnter);
            this.taskIcon.MouseLeave += new System.EventHandler(this.Icon_and_Text_MouseLeave);
            // 
            // modelIcon
            // 
            this.modelIcon.BackColor = System.Drawing.Color.Transparent;
            this.modelIcon.Image = global::PolygonX.Properties.Resources.modelActive;
            this.modelIcon.Location = new System.Drawing.Point(40, 11);
            this.modelIcon.Name = "modelIcon";
            this.modelIcon.Size = new System.Drawing.Size(28, 28);
            this.modelIcon.TabIndex = 0;
            this.modelIcon.TabStop = false;
            this.modelIcon.Click += new System.EventHandler(this.Icons_Click);
            this.modelIcon.MouseEnter += new System.EventHandler(this.Icon_and_Text_MouseEnter);
            this.modelIcon.MouseLeave += new System.EventHandler(this.Icon_and_Text_MouseLeave);
            // 
            // NavigationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.netProgressPanel);
            this.Controls.Add(this.taskProgressPanel);
            this.Controls.Add(this.modelProgressPanel);
            this.Controls.Add(this.netPanel);
            this.Controls.Add(this.taskPanel);
            this.Controls.Add(this.modelPanel);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(840, 55);
            this.MinimumSize = new System.Drawing.Size(840, 55);
            this.Name = "NavigationPanel";
            this.Size = new System.Drawing.Size(840, 55);
            this.netPanel.ResumeLayout(false);
            this.netPanel.PerformLayout();
            this.taskPanel.ResumeLayout(false);
            this.taskPanel.PerformLayout();
            this.modelPanel.ResumeLayout(false);
            this.modelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.netIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
