/*
 * Turns evaluated settings and mesh groups into a Slice protobuf request. Build has the context
 * evaluate the request and per-extruder settings, then fills global settings, extruder settings,
 * the setting-to-extruder limits and the objects, in that order. Object settings are evaluated per
 * mesh with the parser of that mesh's extruder. Setting values are sent as ASCII bytes and mesh
 * vertices as a flat float buffer.
 */
using VelraNix.Proto;
using Slicer.Engine.Abstract;
using Slicer.Engine.ProtoContracts;
using Slicer.Engine.Settings.Parser;
using System;
using System.Collections.Generic;
using System.Text;
using File = System.IO.File;

namespace Slicer.Engine.Request
{
    public class RequestBuilder
    {
        /// <summary>
        /// Encoding.ASCII replaces any character outside ASCII with '?', so non-ASCII setting
        /// values do not survive.
        /// </summary>
        private readonly Encoding StringEncoding = Encoding.ASCII;

        public Dictionary<string, string> RequestSettings { get; set; }
        public Dictionary<int, Dictionary<string, string>> ExtruderSettings { get; set; }
        public List<MeshGroup> Groups { get; set; }

        /// <summary>
        /// Layout constants for the vertex buffer; FLOATS_PER_VECTOR and VECTORS_PER_FACE size it
        /// and place each face.
        /// </summary>
        public const int BYTES_PER_FLOAT = 4;
        public const int FLOATS_PER_VECTOR = 3;
        public const int VECTORS_PER_FACE = 3;

        public Slice Build(SettingContext context)
        {
            var result = new Slice();

            // Null settings dictionaries are replaced by empty ones; the returned parsers are
            // keyed by extruder number, and the container is used again when mesh settings are
            // evaluated.
            var (parsers, parsedSettings, container) = context.EvaluateRequestSettings(RequestSettings ?? new Dictionary<string, string>(), ExtruderSettings ?? new Dictionary<int, Dictionary<string, string>>());

            result.GlobalSettings = BuildGlobalSettings(parsedSettings.General);
            BuildExtruders(result.Extruders, parsedSettings.Extruders);
            BuildLimitToExtruder(result.LimitToExtruder, parsedSettings.LimitToExtruder);
            BuildObjects(result.ObjectLists, Groups, container, parsers, context);

            return result;
        }

        private void FillRepeatedFields(Google.Protobuf.Collections.RepeatedField<Setting> list, Dictionary<string, string> values)
        {
            foreach (var item in values)
            {
                var name = item.Key;
                // Each value becomes bytes while the name stays a string.
                var value = Google.Protobuf.ByteString.CopyFrom(item.Value, StringEncoding);

                list.Add(new Setting { Name = name, Value = value });
            }
        }

        private SettingList BuildGlobalSettings(Dictionary<string, string> generalSettings)
        {
            var result = new SettingList();

            FillRepeatedFields(result.Settings, generalSettings);

            return result;
        }
        
        private void BuildExtruders(Google.Protobuf.Collections.RepeatedField<Extruder> extruders, Dictionary<int, Dictionary<string, string>> extruderSettings)
        {
            foreach (var extruder in extruderSettings)
            {
                var proto = new Extruder { Id = extruder.Key, Settings = new SettingList() };

                FillRepeatedFields(proto.Settings.Settings, extruder.Value);

                extruders.Add(proto);
            }
        }
        
        private void BuildLimitToExtruder(Google.Protobuf.Collections.RepeatedField<SettingExtruder> limits, Dictionary<string, int> limitToExtruderSettings)
        {
            foreach (var limit in limitToExtruderSettings)
            {
                var key = limit.Key;
                limits.Add(new SettingExtruder { Name = key, Extruder = limit.Value });
            }
        }
        
        private void BuildObjects(Google.Protobuf.Collections.RepeatedField<ObjectList> objectLists, List<MeshGroup> groups,
            EvaluateContainer globalContainer, Dictionary<int, ExpressionParser> extruderParsers, SettingContext context)
        {
            foreach (var group in groups)
            {
                var objectList = new ObjectList();

                FillRepeatedFields(objectList.Settings, new Dictionary<string, string>());

                objectLists.Add(objectList);

                for (int i = 0; i < group.Meshes.Count; i++)
                {
                    var mesh = group.Meshes[i];

                    // Object ids are the mesh's index inside its own group, so they restart at 0
                    // in each group.
                    var proto = new VelraNix.Proto.Object { Id = i };
                    objectList.Objects.Add(proto);

                    // Only vertices carry geometry; normals and indices are sent empty.
                    proto.Normals = Google.Protobuf.ByteString.Empty;
                    proto.Indices = Google.Protobuf.ByteString.Empty;

                    var extruderNr = mesh.MeshSettings.GetMeshExtruderNumber(0);

                    // Throws KeyNotFoundException when no parser exists for the mesh's extruder
                    // number; Item2 of the result holds the settings dictionary.
                    var meshSettings = extruderParsers[extruderNr].EvaluateMeshSettings(globalContainer, context,
                        mesh.MeshSettings).Item2;

                    FillRepeatedFields(proto.Settings, meshSettings);

                    var mverticies = GetLongFloatArray(mesh.Mesh);

                    proto.Vertices = mverticies.ToByteString();
                }
            }
        }
        
        private float[] GetLongFloatArray(List<FPoint3[]> mesh)
        {
            // Each face takes 3 vectors of 3 floats: 2 faces give 18 floats, and vertex 2 of face
            // 1 starts at 9 + 2 * 3 = 15.
            var buffer = new float[mesh.Count * VECTORS_PER_FACE * FLOATS_PER_VECTOR];

            for (int i = 0; i < mesh.Count; i++)
            {
                var face = mesh[i];

                var j = i * VECTORS_PER_FACE * FLOATS_PER_VECTOR;

                for (int z = 0; z < face.Length; z++)
                {
                    var vector = face[z];

                    var n = j + z * 3;
                    buffer[n] = vector.x;
                    buffer[n + 1] = vector.y;
                    buffer[n + 2] = vector.z;
                }
            }

            // A mesh with no faces gives a zero-length buffer and is rejected here rather than
            // sent.
            if (buffer.Length == 0)
                throw new ApplicationException("STL File With Bad Vertex count");

            return buffer;
        }

    }
}
