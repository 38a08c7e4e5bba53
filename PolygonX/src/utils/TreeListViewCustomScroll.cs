using LidorSystems.IntegralUI.Lists;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The tree lists of the settings panel and the material manager; they follow
    /// ScrollBarVisibilityChanged to make room for the scroll bar.
    /// </summary>
    public class TreeListViewCustomScroll : TreeListView
    {
    }
}
