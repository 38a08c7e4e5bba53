using System.Collections.Generic;

namespace Slicer.Engine.Abstract
{
    public class MeshGroup
    {
        public List<MeshWithConfig> Meshes { get; set; } // This represent a 3D shape, child/children shape can have different settings

        /// <summary>
        /// Meshes stays null until assigned.
        /// </summary>
        public MeshGroup()
        {
        }
    }

    public class MeshWithConfig
    {
        public string MeshName { get; set; }

       
        /// <summary>
        /// This is where our triangle data will be stored
        /// </summary>
        public List<FPoint3[]> Mesh { get; set; }

        /// <summary>
        /// Keys and values are both plain strings; this class does no typed conversion.
        /// </summary>
        public Dictionary<string, string> MeshSettings { get; set; }
    }
}
