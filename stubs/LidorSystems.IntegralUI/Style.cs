// Stand-in for LidorSystems.IntegralUI (a WinForms control library that no package registry serves).
// Style classes are plain property bags holding what the designers set.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LidorSystems.IntegralUI.Style
{
    public enum CornerShape { Squared, Round, Rounded }

    public enum BorderVisibility { None, Left, Top, Right, Bottom }

    public enum LineStyle { None, Single, Solid }

    public enum FillStyle { None, SingleColor, Flat, Solid }

    public enum VisualStyle { Custom, Flat, SimpleFramed }

    public class BorderCornerShape
    {
        public CornerShape TopLeft { get; set; }
        public CornerShape TopRight { get; set; }
        public CornerShape BottomLeft { get; set; }
        public CornerShape BottomRight { get; set; }
    }

    public class BackgroundProcessStyle
    {
        public int BorderCornerRadius { get; set; }
        public BorderCornerShape BorderCornerShape { get; set; }
        public Padding Padding { get; set; }
    }
}

namespace LidorSystems.IntegralUI.Lists.Style
{
    using LidorSystems.IntegralUI.Style;

    public class TreeListViewColorStyle
    {
        public Color BackColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public Color FocusFrameColor { get; set; }
        public Color TextColor { get; set; }
    }

    public class ListItemColorStyle
    {
        public Color BackColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public Color FocusFrameColor { get; set; }
        public Color TextColor { get; set; }
    }

    public class TreeListViewFormatStyle
    {
        public int BorderCornerRadius { get; set; }
        public BorderCornerShape BorderCornerShape { get; set; }
        public LineStyle BorderLineStyle { get; set; }
        public BorderVisibility BorderVisibility { get; set; }
        public Font Font { get; set; }
        public Padding Padding { get; set; }
        public LineStyle LineStyle { get; set; }
    }

    public class ListColumnFormatStyle
    {
        public int BorderCornerRadius { get; set; }
        public BorderCornerShape BorderCornerShape { get; set; }
        public LineStyle BorderLineStyle { get; set; }
        public BorderVisibility BorderVisibility { get; set; }
        public CultureInfo DataFormatInfo { get; set; }
        public Font HeaderFont { get; set; }
        public Font FooterFont { get; set; }
        public Padding HeaderPadding { get; set; }
        public Padding FooterPadding { get; set; }
    }

    public class ListItemFormatStyle
    {
        public int BorderCornerRadius { get; set; }
        public BorderCornerShape BorderCornerShape { get; set; }
        public LineStyle BorderLineStyle { get; set; }
        public BorderVisibility BorderVisibility { get; set; }
        public int ContentSpacing { get; set; }
        public Font Font { get; set; }
        public Padding Padding { get; set; }
    }
}

namespace LidorSystems.IntegralUI.Controls.Style
{
    using LidorSystems.IntegralUI.Style;

    public class CommandButtonFormatStyle
    {
        public BorderCornerShape BorderCornerShape { get; set; }
        public int Spacing { get; set; }
    }
}
