using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A button whose text and image share one alignment.
    /// </summary>
    public class ButtonWithCustomAlignmentClass : Button
    {
        public bool Active { get; set; }
        public Image TransparentImage { get; set; }

        public ContentAlignment TextAndImageAlign
        {
            get { return TextAlign; }
            set
            {
                TextAlign = value;
                ImageAlign = value;
            }
        }
    }
}
