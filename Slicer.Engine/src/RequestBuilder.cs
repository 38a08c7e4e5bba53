/*
 * Abstract base that carries the request settings, per-extruder settings and mesh groups a slicing
 * request is built from, plus size constants and an ASCII encoding for subclasses.
 */
using Slicer.Engine.Abstract;
using Slicer.Engine.Abstract.Model;
using Slicer.Engine.Abstract.Model.Types;
using Slicer.Engine.Settings;
using System.Collections.Generic;
using System.Text;

namespace Slicer.Engine
{
    public abstract class RequestBuilder
    {
        /// <summary>
        /// Together these give 3 × 3 × 4 = 36 bytes per face.
        /// </summary>
        public const int BYTES_PER_FLOAT = 4;
        public const int FLOATS_PER_VECTOR = 3;
        public const int VECTORS_PER_FACE = 3;

        public Dictionary<string, string> RequestSettings { get; set; }
        /// <summary>
        /// Each int key maps to its own name-to-value settings dictionary.
        /// </summary>
        public Dictionary<int, Dictionary<string, string>> ExtruderSettings { get; set; }
        public List<MeshGroup> Groups { get; set; }

        protected readonly Encoding StringEncoding = Encoding.ASCII;
    }
}
