using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.RenveraAccountManagement.ContainerForms
{
	/// <summary>
	/// The borderless window InitialFormContainer shows over its dimmed overlay; it holds the
	/// current panel.
	/// </summary>
	public class CommonForm : Form
	{
		public CommonForm()
		{
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			FormBorderStyle = FormBorderStyle.None;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
		}
	}
}
