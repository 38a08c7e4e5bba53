/*
 * A mesh stored as a list of facets, each an array of FPoint3 points, with an optional name.
 */
using System.Collections.Generic;
using Slicer.Engine.Abstract;

namespace Slicer.Engine.StlFormat
{
    public class StlMesh
    {
        public string MeshName { get; set; }

        public List<FPoint3[]> Facets { get; set; }
    }
}
