using System;
using System.Collections.Generic;
using OpenTK;
using PolygonX.model;
using PolygonX.view.utils;

namespace PolygonX.view
{
    /// <summary>
    /// A scene the 3D control shows: its models and the camera. The model list's scene is an
    /// editor (its selected model shows the axis of the open transformation); the job preview's is
    /// not.
    /// </summary>
    public class ThreeDView
    {
        public LinkedList<ThreeDModel> models = new LinkedList<ThreeDModel>();

        /// <summary>
        /// Camera position relative to the bed centre, before the scene's tilt.
        /// </summary>
        public Vector3 userPosition;

        /// <summary>
        /// Degrees the scene is turned toward the camera about X, so the bed is seen from above.
        /// </summary>
        public float tilt = 30f;

        public bool editor;

        public ThreeDView(bool editor)
        {
            SetEditor(editor);
            PrinterSettings ps = Main.printerSettings;
            userPosition = new Vector3(0f, -1.6f * (float)Math.Sqrt(ps.PrintAreaDepth * ps.PrintAreaDepth + ps.PrintAreaWidth * ps.PrintAreaWidth + ps.PrintAreaHeight * ps.PrintAreaHeight), 0f);
        }

        public void SetEditor(bool editor)
        {
            this.editor = editor;
        }
    }
}
