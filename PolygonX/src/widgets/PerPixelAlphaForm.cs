using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.widgets
{
	/// <summary>
	/// A borderless form that shows one bitmap as its whole face (the splash screen). The bitmap is
	/// the form's background; the form takes its size. Without per-pixel transparency: layered
	/// windows are Windows-only.
	/// </summary>
	public class PerPixelAlphaForm : Form
	{
		public PerPixelAlphaForm()
		{
			FormBorderStyle = FormBorderStyle.None;
		}

		public void SetBitmap(Bitmap bitmap)
		{
			BackgroundImage = bitmap;
			ClientSize = bitmap.Size;
		}
	}
}
