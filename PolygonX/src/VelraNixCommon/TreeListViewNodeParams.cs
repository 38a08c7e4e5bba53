/*
 * Links a mesh to its per-mesh setting overrides, keyed by name. Both constructors create an empty
 * overrides dictionary, and the mesh one also chains to set Mesh.
 */
using Slicer.Engine.StlFormat;
using System.Collections.Generic;

namespace PolygonX.view.VelraNixCommon
{

    public class TreeListViewNodeParams
    {
        public Dictionary<string, PresetsValueItem> OverridesSettings;
        public StlMesh Mesh;

        public TreeListViewNodeParams()
        {
            OverridesSettings = new Dictionary<string, PresetsValueItem>();
        }

        public TreeListViewNodeParams(StlMesh mesh) : this()
        {
            Mesh = mesh;
        }

    }

}
