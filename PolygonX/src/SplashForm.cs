/*
 * A splash window drawn with per-pixel alpha. On load it writes a version label onto the logo
 * bitmap, in Russian or English according to the stored language file name. It then hands the
 * bitmap to the base class's SetBitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.utils;
using PolygonX.view.widgets;

namespace PolygonX.view
{
	/// <summary>
	/// Description of SplashForm.
	/// </summary>
	public class SplashForm: PerPixelAlphaForm
	{
		private IContainer components;

		public SplashForm()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			CultureInfo ci = CultureInfo.CurrentUICulture;
			string culture = ci.TwoLetterISOLanguageName;

			// The culture code plus ".xml" is passed as the default, so a "ru" UI culture yields
			// "ru.xml".
			string lang = RegMemory.GetString("lastLanguage", culture + ".xml");
			Bitmap bitmap = null;
	
			bitmap = Resources.LoadingLogo;
			

			using (Graphics gr = Graphics.FromImage(bitmap))
			{
				using (SolidBrush font_brush = new SolidBrush(Color.FromArgb(255, 255, 255)))
				{
					using (Font font = new Font("Trebuchet MS", 13, GraphicsUnit.Pixel))
					{
						string version = "2.4.0";
						string version_text;
						// Only the exact value "ru.xml" selects Russian text; every other language
						// gets English.
						if (lang == "ru.xml") version_text = "Версия " + version; else version_text = "Version " + version;
						// The position is in the bitmap's own pixels, and the font size is fixed
						// in pixels, so the label does not scale with DPI.
						PointF point = new PointF(548, 288);
				
						gr.DrawString(version_text, font, font_brush, point);
					}
				}
			}

			SetBitmap(bitmap);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Designer generated code
		
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(SplashForm));
			SuspendLayout();
			// 
			// SplashForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.None;
			BackColor = SystemColors.Control;
			ClientSize = new Size(730, 430);
			FormBorderStyle = FormBorderStyle.None;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "SplashForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "SplashForm";
			ResumeLayout(false);
		}
		#endregion
	}
}
