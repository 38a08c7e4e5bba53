/*
 * Gives the editor control one static table of speed preset values shared by every instance.
 */
using System.Windows.Forms;

namespace PolygonX.view
{
    public partial class GCodeEditor : UserControl
    {
        /// <summary>
        /// Four rows of five values; SpeedPresets[2, 1] reads row 2, column 1, giving 80.
        /// </summary>
        public static readonly int[,] SpeedPresets = new int[4, 5]
        {
            {20, 20, 20, 20, 20},
            {20, 60, 20, 20, 60},
            {30, 80, 30, 30, 80},
            {60, 80, 60, 60, 80}
        };
    }
}
