/*
 * Draws a bar from three image panels and moves later-added child controls into the center panel.
 */
namespace PolygonX.view.utils
{
	using System.Windows.Forms;

	public partial class PBPanel : UserControl
	{
		public PBPanel()
		{
			InitializeComponent();
		}

		private void PBPanel_ControlAdded(object sender, ControlEventArgs e)
		{
			centerPanel.Controls.Add(e.Control);
		}
	}
}
