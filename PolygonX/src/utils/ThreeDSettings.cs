using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PolygonX.view.utils
{
    /// <summary>
    /// 3D view options kept in the program's registry key: the model draw method
    /// (0 immediate, 1 vertex arrays, 2 buffers) and whether faces are drawn.
    /// </summary>
    public class ThreeDSettings
    {
        public int drawMethod;
        public CheckBox showFaces = new CheckBox();

        public ThreeDSettings(RegistryKey key)
        {
            drawMethod = Convert.ToInt32(key.GetValue("drawMethod", 1));
            showFaces.Checked = Convert.ToBoolean(key.GetValue("showFaces", true));
        }
    }
}
