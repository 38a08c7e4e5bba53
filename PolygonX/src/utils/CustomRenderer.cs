using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The main menu's renderer (Windows): the menu bar without the border line under it.
    /// </summary>
    public class CustomRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (!(e.ToolStrip is MenuStrip))
                base.OnRenderToolStripBorder(e);
        }
    }

    /// <summary>
    /// The main menu's renderer under Mono, where the professional renderer draws poorly: the
    /// system look without the border line under the menu bar.
    /// </summary>
    public class CustomSystemRenderer : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (!(e.ToolStrip is MenuStrip))
                base.OnRenderToolStripBorder(e);
        }
    }
}
