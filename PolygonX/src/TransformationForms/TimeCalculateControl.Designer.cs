using System;
using System.Collections.Generic;
using PolygonX.view.utils;
using TimeEstimate = Slicer.Engine.TimeEstimate;

namespace PolygonX.view.TransformationForms {
	public partial class TimeCalculateControl
	{
		private readonly static Dictionary<int, TimeEstimate.Types.RenveraPrintMode> indexToMode = new Dictionary<int, TimeEstimate.Types.RenveraPrintMode>{
			{0, TimeEstimate.Types.RenveraPrintMode.Slow},
			{1, TimeEstimate.Types.RenveraPrintMode.Standard},
			{2, TimeEstimate.Types.RenveraPrintMode.Draft},
		};

		private TaskParamsClass taskParams;
		private long switchesDuration;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeCalculateControl));
			this.formCaptionLabel = new System.Windows.Forms.Label();
			this.closeBtn = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
			this.background3 = new PolygonX.view.utils.Background();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.resultLabel = new System.Windows.Forms.Label();
			this.resultCaptionLabel = new System.Windows.Forms.Label();
			this.bottomInfoLabel = new System.Windows.Forms.Label();
			this.speedProfileTypeLabel_2 = new System.Windows.Forms.Label();
			this.speedProfileType_2 = new PolygonX.view.utils.CustomComboBoxBN();
			this.speedProfileType_1 = new PolygonX.view.utils.CustomComboBoxBN();
			this.logoBox = new System.Windows.Forms.PictureBox();
			this.speedProfileTypeLabel_1 = new System.Windows.Forms.Label();
			this.topInfoLabel = new System.Windows.Forms.Label();
			this.background3.WorkingArea.SuspendLayout();
			this.background3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
			this.SuspendLayout();
			// 
			// formCaptionLabel
			// 
			this.formCaptionLabel.AutoSize = true;
			this.formCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formCaptionLabel.ForeColor = System.Drawing.Color.Black;
			this.formCaptionLabel.Location = new System.Drawing.Point(21, 40);
			this.formCaptionLabel.Name = "formCaptionLabel";
			this.formCaptionLabel.Size = new System.Drawing.Size(206, 27);
			this.formCaptionLabel.TabIndex = 0;
			this.formCaptionLabel.Text = "Копировать объект";
			// 
			// closeBtn
			// 
			this.closeBtn.Active = false;
			this.closeBtn.BackColor = System.Drawing.Color.Transparent;
			this.closeBtn.BackgroundImage = global::PolygonX.Properties.Resources.FormCloseButton;
			this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.closeBtn.FlatAppearance.BorderSize = 0;
			this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.closeBtn.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.closeBtn.ForeColor = System.Drawing.Color.White;
			this.closeBtn.Location = new System.Drawing.Point(310, 40);
			this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.Size = new System.Drawing.Size(27, 26);
			this.closeBtn.TabIndex = 2;
			this.closeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.closeBtn.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.closeBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.closeBtn.TransparentImage = null;
			this.closeBtn.UseVisualStyleBackColor = false;
			this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
			this.closeBtn.MouseEnter += new System.EventHandler(this.closeBtn_MouseEnter);
			this.closeBtn.MouseLeave += new System.EventHandler(this.closeBtn_MouseLeave);
			// 
			// background3
			// 
			this.background3.BackColor = System.Drawing.Color.Transparent;
			this.background3.Location = new System.Drawing.Point(9, 87);
			this.background3.Name = "background3";
			// 
			// background3.WorkingArea
			// 
			this.background3.WorkingArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.background3.WorkingArea.Controls.Add(this.tableLayoutPanel1);
			this.background3.WorkingArea.Controls.Add(this.bottomInfoLabel);
			this.background3.WorkingArea.Controls.Add(this.speedProfileTypeLabel_2);
			this.background3.WorkingArea.Controls.Add(this.speedProfileType_2);
			this.background3.WorkingArea.Controls.Add(this.speedProfileType_1);
			this.background3.WorkingArea.Controls.Add(this.logoBox);
			this.background3.WorkingArea.Controls.Add(this.speedProfileTypeLabel_1);
			this.background3.WorkingArea.Controls.Add(this.topInfoLabel);
			this.background3.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.background3.WorkingArea.DoubleBuffer = true;
			this.background3.WorkingArea.IsMyBackgroundDraw = false;
			this.background3.WorkingArea.LeftBottomImage = null;
			this.background3.WorkingArea.Location = new System.Drawing.Point(0, 5);
			this.background3.WorkingArea.Name = "WorkingArea";
			this.background3.WorkingArea.RightBottomImage = null;
			this.background3.WorkingArea.Size = new System.Drawing.Size(337, 287);
			this.background3.WorkingArea.TabIndex = 5;
			this.background3.Size = new System.Drawing.Size(337, 297);
			this.background3.TabIndex = 1;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.resultLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.resultCaptionLabel, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 122);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(223, 30);
			this.tableLayoutPanel1.TabIndex = 8;
			// 
			// resultLabel
			// 
			this.resultLabel.AutoSize = true;
			this.resultLabel.BackColor = System.Drawing.Color.Transparent;
			this.resultLabel.Font = new System.Drawing.Font("Trebuchet MS", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.resultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.resultLabel.Location = new System.Drawing.Point(108, 0);
			this.resultLabel.Margin = new System.Windows.Forms.Padding(0);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.resultLabel.Size = new System.Drawing.Size(115, 30);
			this.resultLabel.TabIndex = 7;
			this.resultLabel.Text = "18 ч 25 м";
			this.resultLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// resultCaptionLabel
			// 
			this.resultCaptionLabel.AutoSize = true;
			this.resultCaptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.resultCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.resultCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.resultCaptionLabel.Location = new System.Drawing.Point(0, 0);
			this.resultCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
			this.resultCaptionLabel.Name = "resultCaptionLabel";
			this.resultCaptionLabel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.resultCaptionLabel.Size = new System.Drawing.Size(108, 28);
			this.resultCaptionLabel.TabIndex = 6;
			this.resultCaptionLabel.Text = "Напечатается за";
			this.resultCaptionLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// bottomInfoLabel
			// 
			this.bottomInfoLabel.BackColor = System.Drawing.Color.Transparent;
			this.bottomInfoLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.bottomInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.bottomInfoLabel.Location = new System.Drawing.Point(14, 168);
			this.bottomInfoLabel.Name = "bottomInfoLabel";
			this.bottomInfoLabel.Size = new System.Drawing.Size(307, 110);
			this.bottomInfoLabel.TabIndex = 7;
			this.bottomInfoLabel.Text = resources.GetString("bottomInfoLabel.Text");
			// 
			// speedProfileTypeLabel_2
			// 
			this.speedProfileTypeLabel_2.AutoSize = true;
			this.speedProfileTypeLabel_2.BackColor = System.Drawing.Color.Transparent;
			this.speedProfileTypeLabel_2.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.speedProfileTypeLabel_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.speedProfileTypeLabel_2.Location = new System.Drawing.Point(180, 58);
			this.speedProfileTypeLabel_2.Name = "speedProfileTypeLabel_2";
			this.speedProfileTypeLabel_2.Size = new System.Drawing.Size(144, 16);
			this.speedProfileTypeLabel_2.TabIndex = 2;
			this.speedProfileTypeLabel_2.Text = "Скоростной режим сопла 2";
			// 
			// speedProfileType_2
			// 
			this.speedProfileType_2.BackColor = System.Drawing.Color.Transparent;
			this.speedProfileType_2.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.speedProfileType_2.DropDownHeight = 200;
			this.speedProfileType_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.speedProfileType_2.DropDownWidth = 146;
			this.speedProfileType_2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.speedProfileType_2.IsDroppedDown = false;
			this.speedProfileType_2.IsMixedMode = false;
			this.speedProfileType_2.ItemsArray = new string[0];
			this.speedProfileType_2.Location = new System.Drawing.Point(181, 77);
			this.speedProfileType_2.MaxDropDownItems = 8;
			this.speedProfileType_2.MaxLength = 0;
			this.speedProfileType_2.Name = "speedProfileType_2";
			this.speedProfileType_2.Padding = new System.Windows.Forms.Padding(5);
			this.speedProfileType_2.SelectedIndex = -1;
			this.speedProfileType_2.SelectedItem = null;
			this.speedProfileType_2.Size = new System.Drawing.Size(146, 34);
			this.speedProfileType_2.Sorted = false;
			this.speedProfileType_2.TabIndex = 3;
			this.speedProfileType_2.TransparentImage = null;
			this.speedProfileType_2.UseFocusFrame = true;
			// 
			// speedProfileType_1
			// 
			this.speedProfileType_1.BackColor = System.Drawing.Color.Transparent;
			this.speedProfileType_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.speedProfileType_1.DropDownHeight = 200;
			this.speedProfileType_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.speedProfileType_1.DropDownWidth = 146;
			this.speedProfileType_1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.speedProfileType_1.IsDroppedDown = false;
			this.speedProfileType_1.IsMixedMode = false;
			this.speedProfileType_1.ItemsArray = new string[0];
			this.speedProfileType_1.Location = new System.Drawing.Point(15, 77);
			this.speedProfileType_1.MaxDropDownItems = 8;
			this.speedProfileType_1.MaxLength = 0;
			this.speedProfileType_1.Name = "speedProfileType_1";
			this.speedProfileType_1.Padding = new System.Windows.Forms.Padding(5);
			this.speedProfileType_1.SelectedIndex = -1;
			this.speedProfileType_1.SelectedItem = null;
			this.speedProfileType_1.Size = new System.Drawing.Size(146, 34);
			this.speedProfileType_1.Sorted = false;
			this.speedProfileType_1.TabIndex = 1;
			this.speedProfileType_1.TransparentImage = null;
			this.speedProfileType_1.UseFocusFrame = true;
			// 
			// logoBox
			// 
			this.logoBox.Image = global::PolygonX.Properties.Resources.betaLogo;
			this.logoBox.Location = new System.Drawing.Point(302, 0);
			this.logoBox.Margin = new System.Windows.Forms.Padding(0);
			this.logoBox.Name = "logoBox";
			this.logoBox.Size = new System.Drawing.Size(30, 15);
			this.logoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.logoBox.TabIndex = 4;
			this.logoBox.TabStop = false;
			// 
			// speedProfileTypeLabel_1
			// 
			this.speedProfileTypeLabel_1.AutoSize = true;
			this.speedProfileTypeLabel_1.BackColor = System.Drawing.Color.Transparent;
			this.speedProfileTypeLabel_1.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.speedProfileTypeLabel_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.speedProfileTypeLabel_1.Location = new System.Drawing.Point(14, 58);
			this.speedProfileTypeLabel_1.Name = "speedProfileTypeLabel_1";
			this.speedProfileTypeLabel_1.Size = new System.Drawing.Size(144, 16);
			this.speedProfileTypeLabel_1.TabIndex = 0;
			this.speedProfileTypeLabel_1.Text = "Скоростной режим сопла 1";
			// 
			// topInfoLabel
			// 
			this.topInfoLabel.BackColor = System.Drawing.Color.Transparent;
			this.topInfoLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.topInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.topInfoLabel.Location = new System.Drawing.Point(14, 10);
			this.topInfoLabel.Name = "topInfoLabel";
			this.topInfoLabel.Size = new System.Drawing.Size(307, 40);
			this.topInfoLabel.TabIndex = 5;
			this.topInfoLabel.Text = "Выберите скоростные режимы для оценки времени печати задания.";
			// 
			// TimeCalculateControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.closeBtn);
			this.Controls.Add(this.background3);
			this.Controls.Add(this.formCaptionLabel);
			this.Name = "TimeCalculateControl";
			this.Size = new System.Drawing.Size(353, 420);
			this.background3.WorkingArea.ResumeLayout(false);
			this.background3.WorkingArea.PerformLayout();
			this.background3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public event EventHandler Closing;

		private System.ComponentModel.IContainer components;
		private PolygonX.view.utils.Background background3;
		private System.Windows.Forms.Label formCaptionLabel;
		private System.Windows.Forms.Label speedProfileTypeLabel_1;
		
		private ButtonWithCustomAlignmentClass closeBtn;
		private System.Windows.Forms.PictureBox logoBox;
		public CustomComboBoxBN speedProfileType_2;
		public CustomComboBoxBN speedProfileType_1;
		private System.Windows.Forms.Label speedProfileTypeLabel_2;
		private System.Windows.Forms.Label topInfoLabel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label resultLabel;
		private System.Windows.Forms.Label resultCaptionLabel;
		private System.Windows.Forms.Label bottomInfoLabel;
	}
}
