using Slicer.Engine.Abstract;
using System.Collections.Generic;

namespace Slicer.Engine.StlFormat
{
    /// <summary>
    /// Yields one FPoint3 array per facet, the same shape MeshWithConfig.Mesh stores.
    /// </summary>
    public interface IStlReader
    {
        // Reads and return each facet in mesh
        IEnumerable<FPoint3[]> ReadFacets();
    }
}
