using System.Windows.Forms;
using PolygonX.view;
using PolygonX.view.utils;

namespace PolygonX
{
    /// <summary>
    /// Main's members that the model list, the 3D views and the transformation panels reach.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// The axis of the open transformation panel, which the 3D view highlights.
        /// </summary>
        public static TransformationAxis Transformation = TransformationAxis.None;

        public STLComposer stlComposer1;
        public ThreeDControl threedview;
        public ThreeDView jobPreview;
        public Panel left_panel;
    }
}
