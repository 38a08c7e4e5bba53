/*
 * Holds one printable model as a list of triangles, split into numbered parts called shells, with
 * a name, an extruder choice and settings overrides for each part, and draws it with OpenGL.
 * Vertices stay in model coordinates, and trans maps them to placed coordinates; UpdateMatrix
 * rebuilds its translation from Position, while Mirror and saveSTLtransformation bake it into the
 * vertices and reset it. Bounds from UpdateBoundingBox feed Land, Center, copySTL and
 * GetMeshBounds. Paint calls FillMesh to rebuild vertex arrays only when ForceRefresh or the
 * view's cut flag is set, then Draw renders a solid pass and a translucent pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using System.Drawing.Text;
using OpenTK.Graphics;
using Color = System.Drawing.Color;
using System.Xml.XPath;
using LidorSystems.IntegralUI.Lists;
using Slicer.Engine.Abstract;
using PolygonX.view;
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.Presets.DataContracts;

namespace PolygonX.model
{
    public class STL : ThreeDModel
    {
        public string baseName = "";
        public string filename = "";
        /// <summary>
        /// Rotation and scale live in the upper 3x3 part, and UpdateMatrix replaces only the
        /// translation row with Position. Points are transformed as row vectors, so p' = p * trans.
        /// </summary>
        public Matrix4 trans = Matrix4.Identity;
        /// <summary>
        /// Extra height added after landing; SetZOffset swaps it inside Position.z without landing
        /// the model again.
        /// </summary>
        public float ZOffset { get; private set; }
        /// <summary>
        /// The preset type the per-part override dictionaries were built for, so
        /// CreateBaseVelraNixOverrides can discard them when the type changes.
        /// </summary>
        public PresetType settingsType = PresetType.None;

        /// <summary>
        /// 0 means no part is highlighted; any other value is a shell number that FillMesh compares
        /// with STLTriangle.shell.
        /// </summary>
        public int selected_volume;

        /// <summary>
        /// Each triangle carries a shell number from 1 to nShells; Load sets every one to 1 and
        /// CopyFromSTL offsets incoming ones.
        /// </summary>
        public List<STLTriangle> list;
        /// <summary>
        /// Key 0 is the whole model and keys 1..nShells are parts; values are extruder choices 1, 2
        /// or 3. Every shell used in list needs a key here, or FillMesh and GetMeshBounds throw.
        /// </summary>
        public Dictionary<int, int> extruder_map;
        /// <summary>
        /// Per-part dictionaries keyed like extruder_map; they stay null until
        /// CreateBaseVelraNixOverrides builds them.
        /// </summary>
        public Dictionary<int, BaseParamsValueItem> meshesBaseParamsValues;
        public Dictionary<int, Dictionary<string, PresetsValueItem>> meshesVelraNixOverrides;
        /// <summary>
        /// Entry 0 is the model's display name, which ToString returns; entries 1..nShells name
        /// each part.
        /// </summary>
        public Dictionary<int, MeshNamesValueItem> meshNames;
        /// <summary>
        /// Last write time of filename in ticks, compared by changedOnDisk.
        /// </summary>
        public long lastModified;

        public bool outside; // just for slicing
        public bool oldOutside;
        public Matrix4 invTrans; // used for slicing
        /// <summary>
        /// CopyFromSTL clears this once other geometry has been merged in.
        /// </summary>
        public bool can_reload = true;

        public TreeListViewNode node;

        /// <summary>
        /// Number of parts; shells are numbered 1..nShells with no gaps after Load or CopyFromSTL.
        /// </summary>
        public int nShells;

        public bool ForceRefresh = false;

        /// <summary>
        /// FillMesh fills these: solid holds opaque triangles and trans holds translucent ones.
        /// Each pass has its own buffer ids and index count.
        /// </summary>
        private MeshArrays transMeshArrays;
        private MeshArrays solidMeshArrays;

        /// <summary>
        /// Four GL buffer names in buffer mode (points, normals, colors, indices); null when
        /// nothing is uploaded.
        /// </summary>
        private int[] transBufs;
        private int[] solidBufs;

        /// <summary>
        /// Number of indices, three per triangle, handed to DrawElements. It is kept here because
        /// the arrays are emptied after upload.
        /// </summary>
        private int transTriCnt = 0;
        private int solidTriCnt = 0;

        /// <summary>
        /// Bakes the current trans into every vertex, then reflects the model across the middle of
        /// its extent on the chosen axis, so the mirrored model keeps the same bounding box.
        /// Position is zeroed afterwards because the vertices now hold placed coordinates.
        /// </summary>
        public void Mirror(TransformationAxis axis)
        {
            switch (axis)
            {
                case TransformationAxis.XAxis:
                    // Sentinels let the first point set both limits. The range is taken from
                    // transformed points, so the reflection uses the placed extent.
                    float maxX = float.MinValue;
                    float minX = float.MaxValue;

                    foreach (var t in list)
                    {
                        FPoint3[] realFPoints = new FPoint3[3];

                        // The first pass writes the transformed vertices back and gathers the
                        // range. The reflection needs a second pass because maxX is not known
                        // until every point has been seen.
                        realFPoints[0] = TransformPoint(t.p1);
                        realFPoints[1] = TransformPoint(t.p2);
                        realFPoints[2] = TransformPoint(t.p3);

                        t.p1 = new Vector3(realFPoints[0].x, realFPoints[0].y, realFPoints[0].z);
                        t.p2 = new Vector3(realFPoints[1].x, realFPoints[1].y, realFPoints[1].z);
                        t.p3 = new Vector3(realFPoints[2].x, realFPoints[2].y, realFPoints[2].z);

                        foreach (var t1 in realFPoints)
                        {
                            maxX = Math.Max(maxX, t1.x);
                            minX = Math.Min(minX, t1.x);
                        }
                    }

                    foreach (var t in list)
                    {
                        // Every x is at most maxX, so this equals minX + maxX - x. Example: minX 2
                        // and maxX 10 map x 3 to 2 + 7 = 9, and map x 10 to 2.
                        Vector3 tp1 = new Vector3(minX + Math.Abs(t.p1.X - maxX), t.p1.Y, t.p1.Z);
                        Vector3 tp2 = new Vector3(minX + Math.Abs(t.p2.X - maxX), t.p2.Y, t.p2.Z);
                        Vector3 tp3 = new Vector3(minX + Math.Abs(t.p3.X - maxX), t.p3.Y, t.p3.Z);

                        // A reflection flips handedness. Swapping p1 and p3 restores the original
                        // winding, so the recomputed cross-product normal still points outward.
                        t.p1 = tp3;
                        t.p2 = tp2;
                        t.p3 = tp1;

                        //recompute the normal
                        float Ax = t.p2.X - t.p1.X;
                        float Ay = t.p2.Y - t.p1.Y;
                        float Az = t.p2.Z - t.p1.Z;
                        float Bx = t.p3.X - t.p1.X;
                        float By = t.p3.Y - t.p1.Y;
                        float Bz = t.p3.Z - t.p1.Z;
                        // Cross product (p2 - p1) x (p3 - p1), the same rule Load and
                        // saveSTLtransformation use.
                        t.normal.X = Ay * Bz - Az * By;
                        t.normal.Y = Az * Bx - Ax * Bz;
                        t.normal.Z = Ax * By - Ay * Bx;
                        Vector3.Normalize(ref t.normal, out t.normal);
                    }
                    break;
                // Same steps as the X branch, applied to Y.
                case TransformationAxis.YAxis:
                    float maxY = float.MinValue;
                    float minY = float.MaxValue;

                    foreach (var t in list)
                    {
                        FPoint3[] realFPoints = new FPoint3[3];

                        realFPoints[0] = TransformPoint(t.p1);
                        realFPoints[1] = TransformPoint(t.p2);
                        realFPoints[2] = TransformPoint(t.p3);

                        t.p1 = new Vector3(realFPoints[0].x, realFPoints[0].y, realFPoints[0].z);
                        t.p2 = new Vector3(realFPoints[1].x, realFPoints[1].y, realFPoints[1].z);
                        t.p3 = new Vector3(realFPoints[2].x, realFPoints[2].y, realFPoints[2].z);

                        foreach (var t1 in realFPoints)
                        {
                            maxY = Math.Max(maxY, t1.y);
                            minY = Math.Min(minY, t1.y);
                        }
                    }

                    foreach (var t in list)
                    {
                        Vector3 tp1 = new Vector3(t.p1.X, minY + Math.Abs(t.p1.Y - maxY), t.p1.Z);
                        Vector3 tp2 = new Vector3(t.p2.X, minY + Math.Abs(t.p2.Y - maxY), t.p2.Z);
                        Vector3 tp3 = new Vector3(t.p3.X, minY + Math.Abs(t.p3.Y - maxY), t.p3.Z);

                        t.p1 = tp3;
                        t.p2 = tp2;
                        t.p3 = tp1;

                        //recompute the normal
                        float Ax = t.p2.X - t.p1.X;
                        float Ay = t.p2.Y - t.p1.Y;
                        float Az = t.p2.Z - t.p1.Z;
                        float Bx = t.p3.X - t.p1.X;
                        float By = t.p3.Y - t.p1.Y;
                        float Bz = t.p3.Z - t.p1.Z;
                        t.normal.X = Ay * Bz - Az * By;
                        t.normal.Y = Az * Bx - Ax * Bz;
                        t.normal.Z = Ax * By - Ay * Bx;
                        Vector3.Normalize(ref t.normal, out t.normal);
                    }
                    break;
                // Same steps as the X branch, applied to Z.
                case TransformationAxis.ZAxis:
                    float maxZ = float.MinValue;
                    float minZ = float.MaxValue;

                    foreach (var t in list)
                    {
                        FPoint3[] realFPoints = new FPoint3[3];

                        realFPoints[0] = TransformPoint(t.p1);
                        realFPoints[1] = TransformPoint(t.p2);
                        realFPoints[2] = TransformPoint(t.p3);

                        t.p1 = new Vector3(realFPoints[0].x, realFPoints[0].y, realFPoints[0].z);
                        t.p2 = new Vector3(realFPoints[1].x, realFPoints[1].y, realFPoints[1].z);
                        t.p3 = new Vector3(realFPoints[2].x, realFPoints[2].y, realFPoints[2].z);

                        foreach (var t1 in realFPoints)
                        {
                            maxZ = Math.Max(maxZ, t1.z);
                            minZ = Math.Min(minZ, t1.z);
                        }
                    }

                    foreach (var t in list)
                    {
                        Vector3 tp1 = new Vector3(t.p1.X, t.p1.Y, minZ + Math.Abs(t.p1.Z - maxZ));
                        Vector3 tp2 = new Vector3(t.p2.X, t.p2.Y, minZ + Math.Abs(t.p2.Z - maxZ));
                        Vector3 tp3 = new Vector3(t.p3.X, t.p3.Y, minZ + Math.Abs(t.p3.Z - maxZ));

                        t.p1 = tp3;
                        t.p2 = tp2;
                        t.p3 = tp1;

                        //recompute the normal
                        float Ax = t.p2.X - t.p1.X;
                        float Ay = t.p2.Y - t.p1.Y;
                        float Az = t.p2.Z - t.p1.Z;
                        float Bx = t.p3.X - t.p1.X;
                        float By = t.p3.Y - t.p1.Y;
                        float Bz = t.p3.Z - t.p1.Z;
                        t.normal.X = Ay * Bz - Az * By;
                        t.normal.Y = Az * Bx - Ax * Bz;
                        t.normal.Z = Ax * By - Ay * Bx;
                        Vector3.Normalize(ref t.normal, out t.normal);
                    }
                    break;
            }
            // The vertices already contain the old placement, so clearing trans and Position keeps
            // it from being applied twice.
            trans = Matrix4.Identity;
            Position = new Coord3D(0f, 0f, 0f);
        }

        /// <summary>
        /// Only index 0, the whole-model entry, can also update baseName, which copySTL carries
        /// over. meshIndex must already be a key of meshNames, because reading a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        public void SetModelName(int meshIndex, bool changed, bool changeBaseName, string name)
        {
            if (meshIndex == 0)
            {
                if (changeBaseName)
                {
                    baseName = name;
                }

                meshNames[0].Name = name;
                meshNames[0].Changed = changed;

            }
            else
            {              
                meshNames[meshIndex].Name = name;
                meshNames[meshIndex].Changed = changed;
            }
        }

        /// <summary>
        /// Index 0 returns the cached whole-model bounds, which are current only after
        /// UpdateBoundingBox. Any other index scans only that shell's triangles through trans. If
        /// no triangle has that shell, min stays float.MaxValue and max stays float.MinValue.
        /// meshIndex must be a key of extruder_map.
        /// </summary>
        public STLInfo GetMeshBounds(int meshIndex)
        {
            float uMax = float.MaxValue;
            float uMin = float.MinValue;
            float xMin;
            float xMax;
            float yMin;
            float yMax;
            float zMin;
            float zMax;
            xMin = uMax;
            xMax = uMin;
            yMin = uMax;
            yMax = uMin;
            zMin = uMax;
            zMax = uMin;
            if (meshIndex == 0)
            {
                xMax = this.xMax;
                xMin = this.xMin;
                yMax = this.yMax;
                yMin = this.yMin;
                zMax = this.zMax;
                zMin = this.zMin;
            }
            else
            {
                var currentTriangles = list.Where(x => x.shell == meshIndex);
                foreach (var currentTriangle in currentTriangles)
                {
                    FPoint3[] realFPoints = new FPoint3[3];

                    realFPoints[0] = TransformPoint(currentTriangle.p1);
                    realFPoints[1] = TransformPoint(currentTriangle.p2);
                    realFPoints[2] = TransformPoint(currentTriangle.p3);

                    foreach (var fPoint in realFPoints)
                    {
                        xMin = Math.Min(xMin, fPoint.x);
                        xMax = Math.Max(xMax, fPoint.x);

                        yMin = Math.Min(yMin, fPoint.y);
                        yMax = Math.Max(yMax, fPoint.y);

                        zMin = Math.Min(zMin, fPoint.z);
                        zMax = Math.Max(zMax, fPoint.z);
                    }
                }
            }
            return new STLInfo(extruder_map[meshIndex], xMax, xMin, yMax, yMin, zMax, zMin);
        }

        public Dictionary<int, Slicer.Engine.StlFormat.StlMesh> GetMeshes()
        {
            // Refreshes the translation from Position, so the slicer gets placed coordinates even
            // if UpdateBoundingBox has not run since the last move.
            UpdateMatrix();
            //Key identifies mesh index and value identifies mesh info
            var result = new Dictionary<int, Slicer.Engine.StlFormat.StlMesh>();

            foreach (var triangle in list)
            {
                FPoint3 firstFPoint = new FPoint3();
                FPoint3 secondFPoint = new FPoint3();
                FPoint3 thirdFPoint = new FPoint3();


                TransformPoint(ref triangle.p1, out firstFPoint.x, out firstFPoint.y, out firstFPoint.z);
                TransformPoint(ref triangle.p2, out secondFPoint.x, out secondFPoint.y, out secondFPoint.z);
                TransformPoint(ref triangle.p3, out thirdFPoint.x, out thirdFPoint.y, out thirdFPoint.z);

                var facet = new FPoint3[]
                {
                    firstFPoint,
                    secondFPoint,
                    thirdFPoint
                };

                // Parts are keyed by shell in first-seen order. A shell with no triangles gets no
                // entry, and meshNames must hold every shell that appears.
                if (!result.ContainsKey(triangle.shell))
                {
                    var stlMesh = new Slicer.Engine.StlFormat.StlMesh();
                    stlMesh.MeshName = this.meshNames[triangle.shell].Name;
                    stlMesh.Facets = new List<FPoint3[]>();
                    result.Add(triangle.shell, stlMesh);
                }
                result[triangle.shell].Facets.Add(facet);
            }
            return result;
        }

        /// <summary>
        /// Copies matching preset values into every part's overrides and base params, for all
        /// extruder_map keys including 0. Both per-part dictionaries need an entry for each key,
        /// and BaseParams must hold every key that is copied.
        /// </summary>
        public void CreateBaseVelraNixOverridesFromPreset(Dictionary<string, PresetsValueItem> local)
        {
            foreach (var mesh in this.extruder_map.Keys)
            {
                // Keys are walked from a cleaned clone, so only keys left by Utils.RemoveColorInfo
                // are candidates. The writes still go into the live dictionaries.
                Dictionary < string, PresetsValueItem > tmp = Utils.RemoveColorInfo(Utils.Clone(this.meshesVelraNixOverrides[mesh]));
                foreach (var item in tmp)
                {
                    if (local.ContainsKey(item.Key))
                    {
                        this.meshesVelraNixOverrides[mesh][item.Key].Value = local[item.Key].Value;
                        this.meshesBaseParamsValues[mesh].BaseParams[item.Key].Value = local[item.Key].Value;
                    }
                }
                this.meshesBaseParamsValues[mesh].ChangedBaseParamsKeys =
                    Utils.RemoveAllWithoutColors(this.meshesBaseParamsValues[mesh].ChangedBaseParamsKeys);
            }
        }

        /// <summary>
        /// Builds default overrides, plus a cloned base copy, for each extruder_map key that lacks
        /// them. Both dictionaries start over when recreateDict is set, when the preset type
        /// differs from the stored one, or when they are null. Otherwise existing entries are kept
        /// and only missing parts are filled.
        /// </summary>
        public void CreateBaseVelraNixOverrides(PresetType settingsType, Dictionary<string, PresetsValueItem> prevParamsValues, bool recreateDict)
        {
            if (recreateDict || this.settingsType != settingsType || this.meshesVelraNixOverrides == null)
            {
                this.meshesVelraNixOverrides = new Dictionary<int, Dictionary<string, PresetsValueItem>>();
            }

            if (recreateDict || this.settingsType != settingsType || this.meshesBaseParamsValues == null)
            {
                this.meshesBaseParamsValues = new Dictionary<int, BaseParamsValueItem>();
            }

            this.settingsType = settingsType;

            // Includes key 0 for the whole model. For preset types other than Extended, Basic and
            // Pro, ovr stays empty but is still stored.
            foreach (var mesh in this.extruder_map.Keys)
            {
                if (!this.meshesVelraNixOverrides.ContainsKey(mesh))
                {
                    var ovr = new Dictionary<string, PresetsValueItem>();
                    switch (settingsType)
                    {
                        case PresetType.Extended:
                            
                            foreach (var key in Utils.ExtendedPerMeshBaseParams)
                            {
                                // A value from prevParamsValues wins only when it is present and
                                // non-null; otherwise the table default is used.
                                if (prevParamsValues.ContainsKey(key.Key) && prevParamsValues[key.Key].Value != null)
                                {
                                    ovr.Add(key.Key, new PresetsValueItem(prevParamsValues[key.Key].Value));
                                }
                                else
                                {
                                    ovr.Add(key.Key, new PresetsValueItem(key.Value));
                                }
                            }
                            break;
                        case PresetType.Basic:
                        case PresetType.Pro:
                            foreach (var key in Utils.ProPerMeshBaseParams)
                            {                                
                                if (prevParamsValues.ContainsKey(key.Key) && prevParamsValues[key.Key].Value != null)
                                {
                                    ovr.Add(key.Key, new PresetsValueItem(prevParamsValues[key.Key].Value));
                                }
                                else
                                {
                                    ovr.Add(key.Key, new PresetsValueItem(key.Value));
                                }
                            }

                            // Extruder choice 1 becomes 0, 2 becomes 1, and 3 becomes null.
                            // Example: extruder_map[2] = 2 writes 1 into all six keys. Add throws
                            // on duplicate keys, so ProPerMeshBaseParams must not already list
                            // these six names.
                            object extruderNr = null;
                            if (this.extruder_map[mesh] != 3)
                            {
                                extruderNr = this.extruder_map[mesh] - 1;
                            }
                            ovr.Add("infill_extruder_nr", new PresetsValueItem(extruderNr));
                            ovr.Add("wall_0_extruder_nr", new PresetsValueItem(extruderNr));
                            ovr.Add("wall_1_extruder_nr", new PresetsValueItem(extruderNr));
                            ovr.Add("wall_x_extruder_nr", new PresetsValueItem(extruderNr));
                            ovr.Add("roofing_extruder_nr", new PresetsValueItem(extruderNr));
                            ovr.Add("surface_extruder_nr", new PresetsValueItem(extruderNr));

                            break;
                    }
                    this.meshesVelraNixOverrides.Add(mesh, ovr);
                }

                if (!this.meshesBaseParamsValues.ContainsKey(mesh))
                {
                    var bpv = new BaseParamsValueItem();
                    // Base params are built from Clone() of each override item rather than from
                    // the same item objects.
                    bpv.BaseParams = this.meshesVelraNixOverrides[mesh].ToDictionary(entry => entry.Key, entry => (PresetsValueItem)entry.Value.Clone());
                    this.meshesBaseParamsValues.Add(mesh, bpv);
                }
            }
        }

        /// <summary>
        /// Uses the same mapping as CreateBaseVelraNixOverrides: 3 becomes null, and 1 and 2 become 0
        /// and 1. Only keys already present are updated. When overrides exist, meshIndex must have
        /// an entry.
        /// </summary>
        public void SetMeshExtruderIndex(int meshIndex, int extruderIndex)
        {
            // Assigning through the indexer adds the key when it is missing.
            // meshesBaseParamsValues keeps its earlier extruder values, because only the overrides
            // are written below.
            extruder_map[meshIndex] = extruderIndex;
            if (meshesVelraNixOverrides != null)
            {
                object extruderNr = null;
                if (extruderIndex != 3)
                {
                    extruderNr = extruderIndex - 1;
                }

                if (this.meshesVelraNixOverrides[meshIndex].ContainsKey("infill_extruder_nr")) this.meshesVelraNixOverrides[meshIndex]["infill_extruder_nr"].Value = extruderNr;
                if (this.meshesVelraNixOverrides[meshIndex].ContainsKey("wall_0_extruder_nr")) this.meshesVelraNixOverrides[meshIndex]["wall_0_extruder_nr"].Value = extruderNr;
                if (this.meshesVelraNixOverrides[meshIndex].ContainsKey("wall_1_extruder_nr")) this.meshesVelraNixOverrides[meshIndex]["wall_1_extruder_nr"].Value = extruderNr;
                if (this.meshesVelraNixOverrides[meshIndex].ContainsKey("wall_x_extruder_nr")) this.meshesVelraNixOverrides[meshIndex]["wall_x_extruder_nr"].Value = extruderNr;
                if (this.meshesVelraNixOverrides[meshIndex].ContainsKey("roofing_extruder_nr")) this.meshesVelraNixOverrides[meshIndex]["roofing_extruder_nr"].Value = extruderNr;
                if (this.meshesVelraNixOverrides[meshIndex].ContainsKey("surface_extruder_nr")) this.meshesVelraNixOverrides[meshIndex]["surface_extruder_nr"].Value = extruderNr;
            }
        }

        /// <summary>
        /// Appends another model's parts after this model's, shifting their shell numbers by the
        /// current nShells. Example: with 2 shells here and 3 in the source, source shells 1..3
        /// become 3..5 in list and in every per-part dictionary. Source entry 0 of extruder_map is
        /// not copied. A source with no triangles changes nothing, and bounds are not recomputed
        /// here.
        /// </summary>
        public void CopyFromSTL(STL stl)
        {
            if (stl.list.Count > 0)
            {
                foreach (var item in stl.list)
                {
                    STLTriangle newItem = new STLTriangle(item);
                    newItem.shell += this.nShells;
                    this.list.Add(newItem);
                }

                // Keys use the old nShells, which is raised only after the loop, so every part in
                // one call gets the same offset.
                for (int i = 1; i <= stl.nShells; i++)
                {
                    this.extruder_map.Add(i + this.nShells, stl.extruder_map[i]);

                    // A one-part source takes the source's model name from entry 0 as the new
                    // part's name.
                    if (stl.nShells == 1)
                    {
                        this.meshNames.Add(i + this.nShells, new MeshNamesValueItem { Changed = stl.meshNames[0].Changed, Name = stl.meshNames[0].Name });
                    }
                    else
                    {
                        if (stl.meshNames[i].Changed)
                        {
                            this.meshNames.Add(i + this.nShells, new MeshNamesValueItem { Changed = true, Name = stl.meshNames[i].Name });
                        }
                        else
                        {

                            // An unchanged name becomes the localized label plus the new part
                            // number. Example: part 2 of a source merged after 2 shells gets label
                            // + " 4".
                            MeshNamesValueItem mnvi = new MeshNamesValueItem { Name = Trans.T("L_MODELS_SURFACES") + " " + (i + this.nShells).ToString() };

                            this.meshNames.Add(i + this.nShells, mnvi);
                        }
                    }

                    // Settings are cloned only when the source has them. This model's dictionary
                    // must then be non-null, and Add throws if the target key already exists.
                    if (stl.meshesVelraNixOverrides != null)
                    {
                        Dictionary<string, PresetsValueItem> visDict = new Dictionary<string, PresetsValueItem>();
                        foreach (var item in stl.meshesVelraNixOverrides[i])
                        {
                            visDict.Add(item.Key, (PresetsValueItem)item.Value.Clone());
                        }
                        this.meshesVelraNixOverrides.Add(i + this.nShells, visDict);
                    }

                    if (stl.meshesBaseParamsValues != null)
                    {
                        BaseParamsValueItem bpv = new BaseParamsValueItem();
                        bpv.ChangedBaseParamsKeys = new List<string>();

                        foreach (var item in stl.meshesBaseParamsValues[i].ChangedBaseParamsKeys)
                        {
                            bpv.ChangedBaseParamsKeys.Add(string.Copy(item));
                        }

                        bpv.BaseParams = new Dictionary<string, PresetsValueItem>();
                        foreach (var item in stl.meshesBaseParamsValues[i].BaseParams)
                        {
                            bpv.BaseParams.Add(item.Key, (PresetsValueItem)item.Value.Clone());
                        }

                        this.meshesBaseParamsValues.Add(i + this.nShells, bpv);
                    }
                }
                this.can_reload = false;
                this.nShells += stl.nShells;
            }
        }

        /// <summary>
        /// Returns a copy with its own triangles, names and per-part settings, shifted along Y by
        /// the model's depth plus 5. Example: Position.y 0 with yMin 10 and yMax 30 puts the copy
        /// at y 25. ZOffset, selected_volume, node and the GL buffers are not carried over.
        /// </summary>
        public STL copySTL()
        {
            STL res = new STL();
            res.filename = filename;
            res.baseName = baseName;
            if (meshNames != null)
            {
                res.meshNames = new Dictionary<int, MeshNamesValueItem>();
                foreach (var item in meshNames)
                {
                    // string.Copy gives the copy its own string instances.
                    res.meshNames.Add(item.Key, new MeshNamesValueItem { Changed = item.Value.Changed, Name = string.Copy(item.Value.Name) });
                }
            }
            res.lastModified = lastModified;
            res.list = new List<STLTriangle>(list.Count);
            list.ForEach((STLTriangle item) =>
            {
                res.list.Add(new STLTriangle(item));
            });
            res.Position.x = Position.x;
            res.Position.y = Position.y + 5 + yMax - yMin;
            res.Position.z = Position.z;
            // trans keeps rotation and scale. UpdateBoundingBox then puts in the translation for
            // the new Position and recomputes the bounds.
            res.trans = trans;
            res.Selected = false;
            res.UpdateBoundingBox();
            res.nShells = nShells;
            res.extruder_map = new Dictionary<int, int>(extruder_map);


            res.settingsType = settingsType;
            if (this.meshesVelraNixOverrides != null)
            {
                res.meshesVelraNixOverrides = new Dictionary<int, Dictionary<string, PresetsValueItem>>();
                foreach (var item in this.meshesVelraNixOverrides)
                {
                    Dictionary<string, PresetsValueItem> visDict = new Dictionary<string, PresetsValueItem>();
                    foreach (var vi in item.Value)
                    {
                        visDict.Add(vi.Key, (PresetsValueItem)vi.Value.Clone());
                    }
                    res.meshesVelraNixOverrides.Add(item.Key, visDict);
                }
            }

            if (this.meshesBaseParamsValues != null)
            {
                res.meshesBaseParamsValues = new Dictionary<int, BaseParamsValueItem>();
                foreach (var item in this.meshesBaseParamsValues)
                {
                    BaseParamsValueItem bpv = new BaseParamsValueItem();
                    bpv.ChangedBaseParamsKeys = new List<string>();

                    foreach (var cbp in item.Value.ChangedBaseParamsKeys)
                    {
                        bpv.ChangedBaseParamsKeys.Add(string.Copy(cbp));
                    }

                    bpv.BaseParams = new Dictionary<string, PresetsValueItem>();
                    foreach (var bp in item.Value.BaseParams)
                    {
                        bpv.BaseParams.Add(bp.Key, (PresetsValueItem)bp.Value.Clone());
                    }
                    res.meshesBaseParamsValues.Add(item.Key, bpv);
                }
            }

            return res;
        }
        /// <summary>
        /// Reads an STL file (binary or ASCII) as a model of one part: its facets with face
        /// normals, the names and extruder of the model (entry 0) and of part 1, and the bounds.
        /// The per-part settings stay null until the slicing panel creates them.
        /// </summary>
        public void Load(string file)
        {
            var mesh = Slicer.Engine.StlFormat.StlLoader.LoadFasets(file);
            filename = file;
            baseName = Path.GetFileNameWithoutExtension(file);
            list = new List<STLTriangle>(mesh.Facets.Count);
            foreach (FPoint3[] f in mesh.Facets)
            {
                var t = new STLTriangle { p1 = new Vector3(f[0].x, f[0].y, f[0].z), p2 = new Vector3(f[1].x, f[1].y, f[1].z), p3 = new Vector3(f[2].x, f[2].y, f[2].z), shell = 1 };
                // Normals are computed from vertex order as (p2 - p1) x (p3 - p1) and normalized,
                // not taken from the loader.
                t.normal = Vector3.Cross(t.p2 - t.p1, t.p3 - t.p1);
                Vector3.Normalize(ref t.normal, out t.normal);
                list.Add(t);
            }
            nShells = 1;
            // Entry 0 is the model and entry 1 its single part, both on extruder 1.
            extruder_map = new Dictionary<int, int> { { 0, 1 }, { 1, 1 } };
            meshNames = new Dictionary<int, MeshNamesValueItem> { { 0, new MeshNamesValueItem { Name = baseName } }, { 1, new MeshNamesValueItem { Name = baseName } } };
            // Must run after filename is assigned, because it reads that file's write time.
            resetModifiedDate();
            // Makes the next Paint rebuild the GL data for the new triangles.
            ForceRefresh = true;
            UpdateBoundingBox();
        }

        public void ForceViewRegeneration()
        {
            ForceRefresh = true;
        }

        /// <summary>
        /// True when the file's current write time differs, in ticks, from the one stored at load
        /// or by resetModifiedDate.
        /// </summary>
        public bool changedOnDisk()
        {
            var currentWriteTime = File.GetLastWriteTime(filename);
            return lastModified != currentWriteTime.Ticks;
        }

        public void resetModifiedDate()
        {
            DateTime currentWriteTime = File.GetLastWriteTime(filename);
            lastModified = currentWriteTime.Ticks;
        }

        public override string ToString()
        {
            return meshNames[0].Name;
        }

        /// <summary>
        /// Bounds are recomputed first so zMin reflects the current Position. Subtracting it puts
        /// the lowest point at z 0, and ZOffset then lifts it. Example: Position.z 2, zMin 4.5 and
        /// ZOffset 0.3 give 2 - 4.5 + 0.3 = -2.2, with the lowest point at 0.3. The stored bounds
        /// still describe the position before the shift.
        /// </summary>
        public void Land()
        {
            UpdateBoundingBox();
            Position.z -= zMin;
            Position.z += ZOffset;
        }

        /// <summary>
        /// Removes the old offset before adding the new one, so offsets never pile up. Example:
        /// Position.z 0.3 with offset 0.3 and a new offset of 1 goes to 0, then to 1.
        /// </summary>
        public void SetZOffset(float offset)
        {
            Position.z -= ZOffset;
            ZOffset = offset;
            Position.z += ZOffset;
        }

        /// <summary>
        /// Land changes only z, so the x and y bounds it refreshes still give the current center.
        /// Example: target x 100 with bounds 10..30 moves Position.x by 100 - 20 = 80.
        /// </summary>
        public void Center(float x, float y)
        {
            Land();
            Position.x += x - 0.5f * (xMax + xMin);
            Position.y += y - 0.5f * (yMax + yMin);
        }

        /// <summary>
        /// Uses the cached bounds, so the result is current only after UpdateBoundingBox.
        /// </summary>
        public override Vector3 getCenter()
        {
            return new Vector3(0.5f * (xMin + xMax), 0.5f * (yMin + yMax), 0.5f * (zMin + zMax));
        }

        public void saveSTLtransformation()
        { // apply geometric transformations and store them on STL triangles
            // Translation is cleared first so only rotation and scale are baked in. Position stays
            // separate and returns with the next UpdateMatrix.
            trans = trans.ClearTranslation();
            List<STLTriangle> newList = new List<STLTriangle>();
            foreach (STLTriangle t in list)
            {
                STLTriangle st = new STLTriangle();
                st.p1 = new Vector3();
                st.p2 = new Vector3();
                st.p3 = new Vector3();
                st.normal = new Vector3();
                TransformPoint(ref t.p1, out st.p1.X, out st.p1.Y, out st.p1.Z);
                TransformPoint(ref t.p2, out st.p2.X, out st.p2.Y, out st.p2.Z);
                TransformPoint(ref t.p3, out st.p3.X, out st.p3.Y, out st.p3.Z);
                float Ax = st.p2.X - st.p1.X;
                float Ay = st.p2.Y - st.p1.Y;
                float Az = st.p2.Z - st.p1.Z;
                float Bx = st.p3.X - st.p1.X;
                float By = st.p3.Y - st.p1.Y;
                float Bz = st.p3.Z - st.p1.Z;
                st.normal.X = Ay * Bz - Az * By;
                st.normal.Y = Az * Bx - Ax * Bz;
                st.normal.Z = Ax * By - Ay * Bx;
                Vector3.Normalize(ref st.normal, out st.normal);
                st.shell = t.shell;
                newList.Add(st);
            }
            // Sorting uses STLTriangleComparer, and each triangle keeps its shell number.
            STLTriangleComparer comp = new STLTriangleComparer();
            newList.Sort(comp);
            // The vertices now carry rotation and scale, so these reset to 0 and 1, and trans
            // becomes identity at the end for the same reason.
            Rotation.x = Rotation.y = Rotation.z = 0f;
            Scale.x = Scale.y = Scale.z = 1f;
            // The GL buffers and arrays describe the old vertices, so they are dropped.
            BuffsClear();
            list.Clear();
            list = null;
            list = new List<STLTriangle>(newList);
            newList.Clear();
            newList = null;
            trans = Matrix4.Identity;
        }

        /// <summary>
        /// Converts a quaternion to Euler angles in degrees, returned as (attitude, heading, bank).
        /// unit rescales test for quaternions that are not unit length. Example: the identity (W 1)
        /// gives test 0 and returns (0, 0, 0).
        /// </summary>
        public Vector3 GetAngles(Quaternion q)
        {
            double heading, attitude, bank;
            double sqw = q.W * q.W;
            double sqx = q.X * q.X;
            double sqy = q.Y * q.Y;
            double sqz = q.Z * q.Z;
            double unit = sqx + sqy + sqz + sqw; // if normalised is one, otherwise is correction factor
            double test = q.X * q.Y + q.Z * q.W;
            // Near plus or minus half of unit the general formulas break down, so the angles come
            // from X and W alone. Example: 90 degrees about Z, with Z = W ≈ 0.7071, gives test 0.5
            // and returns (0, 0, 90).
            if (test > 0.499 * unit)
            { // singularity at north pole
                heading = 2 * Math.Atan2(q.X, q.W);
                bank = Math.PI / 2;
                attitude = 0;
                return new Vector3((float)(attitude * 180 / Math.PI), (float)(heading * 180 / Math.PI), (float)(bank * 180 / Math.PI));
            }
            if (test < -0.499 * unit)
            { // singularity at south pole
                heading = -2 * Math.Atan2(q.X, q.W);
                bank = -Math.PI / 2;
                attitude = 0;
                return new Vector3((float)(attitude * 180 / Math.PI), (float)(heading * 180 / Math.PI), (float)(bank * 180 / Math.PI));
            }
            heading = Math.Atan2(2 * q.Y * q.W - 2 * q.X * q.Z, sqx - sqy - sqz + sqw);
            bank = Math.Asin(2 * test / unit);
            attitude = Math.Atan2(2 * q.X * q.W - 2 * q.Y * q.Z, -sqx + sqy - sqz + sqw);
            return new Vector3((float)(attitude * 180 / Math.PI), (float)(heading * 180 / Math.PI), (float)(bank * 180 / Math.PI));
        }

        /// <summary>
        /// Keeps rotation and scale and replaces the translation with Position. With OpenTK's
        /// row-vector matrices, trans * T applies the translation last.
        /// </summary>
        public void UpdateMatrix()
        {
            trans = trans.ClearTranslation();
            trans *= Matrix4.CreateTranslation(Position.x, Position.y, Position.z);
        }

        public void UpdateBoundingBox()
        {
            // Refreshes trans from Position, then widens the bounds over every vertex. An empty
            // list leaves min at float.MaxValue and max at float.MinValue.
            UpdateMatrix();
            xMin = yMin = zMin = float.MaxValue;
            xMax = yMax = zMax = float.MinValue;

            foreach (STLTriangle t in list)
            {
                includePoint(ref t.p1);
                includePoint(ref t.p2);
                includePoint(ref t.p3);
            }
        }

        private void includePoint(ref Vector3 v)
        {
            float x, y, z;
            Vector4 vr = new Vector4(v, 1f);
            x = Vector4.Dot(trans.Column0, vr);
            y = Vector4.Dot(trans.Column1, vr);
            z = Vector4.Dot(trans.Column2, vr);
            xMin = Math.Min(xMin, x);
            xMax = Math.Max(xMax, x);
            yMin = Math.Min(yMin, y);
            yMax = Math.Max(yMax, y);
            zMin = Math.Min(zMin, z);
            zMax = Math.Max(zMax, z);
        }

        public Slicer.Engine.Abstract.FPoint3 TransformPoint(Vector3 v)
        {
            // Dotting each column with (v, 1) computes the row-vector product v * trans,
            // translation included. The fourth column is skipped because no projection is
            // involved.
            Vector4 vr = new Vector4(v, 1f);
            float x = Vector4.Dot(trans.Column0, vr);
            float y = Vector4.Dot(trans.Column1, vr);
            float z = Vector4.Dot(trans.Column2, vr);
            return new Slicer.Engine.Abstract.FPoint3(x, y, z);
        }

        public void TransformPoint(ref Vector3 v, out float x, out float y, out float z)
        {
            Vector4 vr = new Vector4(v, 1f);
            x = Vector4.Dot(trans.Column0, vr);
            y = Vector4.Dot(trans.Column1, vr);
            z = Vector4.Dot(trans.Column2, vr);
        }

        /// <summary>
        /// Nothing here assigns invTrans. A default Matrix4 is all zeros, so invTrans must be set
        /// before the call or every result is 0.
        /// </summary>
        public void ReverseTransformPoint(ref Vector3 v, out float x, out float y, out float z)
        {
            Vector4 vr = new Vector4(v, 1f);
            x = Vector4.Dot(invTrans.Column0, vr);
            y = Vector4.Dot(invTrans.Column1, vr);
            z = Vector4.Dot(invTrans.Column2, vr);
        }

        /// <summary>
        /// Rebuilds both vertex sets from list. Each triangle gets three fresh vertices with its
        /// face normal repeated, so shading is flat and no vertex is shared. The index counters run
        /// separately because each set is drawn from its own buffers.
        /// </summary>
        private void FillMesh()
        {
            this.transMeshArrays = new MeshArrays();
            this.solidMeshArrays = new MeshArrays();

            int iTrans = 0,
                iSolid = 0,
                i;

            MeshArrays ma;

            foreach (STLTriangle t in list)
            {
                // A triangle is solid when no part is highlighted, when it belongs to the
                // highlighted part of a selected model, or when opacity is switched off. Every
                // other triangle goes to the translucent set.
                bool isSolidMode = (selected_volume == 0) || (selected_volume == t.shell && Selected) || !GlobalAccountManager.Instance.AllowModelsOpacity;
                if (isSolidMode)
                {
                    i = iSolid;
                    ma = solidMeshArrays;
                }
                else
                {
                    i = iTrans;
                    ma = transMeshArrays;
                }
                // A highlighted part adds 10 to its extruder choice, turning 1, 2, 3 into 11, 12,
                // 13, which are always opaque. The flag makes plain colors opaque too when no part
                // is highlighted or opacity is off; otherwise they get alpha 50.
                int color = ColorToRgba32(
                    (selected_volume == t.shell && Selected) ? extruder_map[t.shell] + 10 : extruder_map[t.shell],
                    (selected_volume == 0 || !GlobalAccountManager.Instance.AllowModelsOpacity));
                // One color is stored per vertex, so glColors is indexed by vertex number, as
                // Draw's method 0 reads it. Example: the first triangle of a set uses indices 0,
                // 1, 2 and adds nine floats each to points and normals.
                ma.triangles.Add(i); ma.glColors.Add(color);
                ma.triangles.Add(i + 1); ma.glColors.Add(color);
                ma.triangles.Add(i + 2); ma.glColors.Add(color);

                ma.normals.Add(t.normal.X); ma.points.Add(t.p1.X);
                ma.normals.Add(t.normal.Y); ma.points.Add(t.p1.Y);
                ma.normals.Add(t.normal.Z); ma.points.Add(t.p1.Z);

                ma.normals.Add(t.normal.X); ma.points.Add(t.p2.X);
                ma.normals.Add(t.normal.Y); ma.points.Add(t.p2.Y);
                ma.normals.Add(t.normal.Z); ma.points.Add(t.p2.Z);

                ma.normals.Add(t.normal.X); ma.points.Add(t.p3.X);
                ma.normals.Add(t.normal.Y); ma.points.Add(t.p3.Y);
                ma.normals.Add(t.normal.Z); ma.points.Add(t.p3.Z);

                i = i + 3;
                if (isSolidMode)
                {
                    iSolid = i;
                }
                else
                {
                    iTrans = i;
                }
            }
        }

        public override void Paint()
        {
            // Vertex data is rebuilt only on demand; otherwise Draw reuses its buffers. The solid
            // pass goes first with depth writes, so the translucent pass, drawn without them, is
            // hidden behind opaque parts but does not hide other translucent faces.
            if ((this.ForceRefresh) || Main.main.threedview.updateCuts)
            {
                this.BuffsClear();
                this.FillMesh();
            }
            Draw(Main.threeDSettings.drawMethod, this.solidMeshArrays, ref this.solidBufs, ref this.solidTriCnt, true);
            Draw(Main.threeDSettings.drawMethod, this.transMeshArrays, ref this.transBufs, ref this.transTriCnt, false);
            // Cleared after both passes; updateCuts is not reset here.
            this.ForceRefresh = false;
        }

        public void BuffsClear()
        {
            // The null checks cover calls made before the first FillMesh.
            this.transMeshArrays?.Clear();
            this.solidMeshArrays?.Clear();

            ClearGL();
        }

        /// <summary>
        /// Deleting and nulling the buffer names makes Draw upload fresh buffers the next time
        /// buffer mode runs.
        /// </summary>
        private void ClearGL()
        {
            if (this.transBufs != null)
            {
                GL.DeleteBuffers(this.transBufs.Length, this.transBufs);
                this.transBufs = null;
            }

            if (this.solidBufs != null)
            {
                GL.DeleteBuffers(this.solidBufs.Length, this.solidBufs);
                this.solidBufs = null;
            }
        }

        /// <summary>
        /// R goes in the low byte, so on a little-endian machine the bytes sit in memory as R, G,
        /// B, A, the order ColorPointer reads with 4 unsigned bytes. Example: R 0x11, G 0x22, B
        /// 0x33 and A 0xFF pack to 0xFF332211, a negative int.
        /// </summary>
        public static int ColorToRgba32(Color c)
        {
            return (((c.A << 24) | (c.B << 16)) | (c.G << 8)) | c.R;
        }

        /// <summary>
        /// Maps an extruder choice to a packed color. Values 11 to 13 are highlights and always
        /// opaque; 1 to 3 get alpha 50 unless isOnlySolid is set. 3 and 13 combine both nozzle
        /// colors with a bitwise AND of their ARGB values, keeping only bits set in both. Any other
        /// value gives opaque magenta.
        /// </summary>
        public static int ColorToRgba32(int extruder_index, bool isOnlySolid)
        {

            Color col;
            byte alpha = 255;
            switch (extruder_index)
            {
                case 11:
                    col = MotionColors.GetInstance().ColorsByNozzle[0];
                    break;
                case 12:
                    col = MotionColors.GetInstance().ColorsByNozzle[1];
                    break;
                case 13:
                    col = Color.FromArgb(MotionColors.GetInstance().ColorsByNozzle[0].ToArgb() & MotionColors.GetInstance().ColorsByNozzle[1].ToArgb());
                    break;
                case 1:
                    alpha = isOnlySolid ? (byte)255 : (byte)50;
                    col = MotionColors.GetInstance().ColorsByNozzle[0];
                    break;
                case 2:
                    alpha = isOnlySolid ? (byte)255 : (byte)50;
                    col = MotionColors.GetInstance().ColorsByNozzle[1];
                    break;
                case 3:
                    alpha = isOnlySolid ? (byte)255 : (byte)50;
                    col = Color.FromArgb(MotionColors.GetInstance().ColorsByNozzle[0].ToArgb() & MotionColors.GetInstance().ColorsByNozzle[1].ToArgb());
                    break;
                default:
                    col = Color.Magenta;
                    break;
            }

            return (((alpha << 24) | (col.B << 16)) | (col.G << 8)) | col.R;
        }

        /// <summary>
        /// Draws one vertex set: method 2 uses GL buffer objects, 1 uses client-side arrays and 0
        /// uses immediate mode; other values set and reset state but draw nothing. Nothing happens
        /// when no buffers exist and nothing is waiting to upload, as for an empty translucent set.
        /// </summary>
        public void Draw(int method, MeshArrays meshArrays, ref int[] bufs, ref int triCnt, bool isSolidDraw)
        {
            if (bufs == null && meshArrays.IsEmpty())
            {
                return;
            }

            // The translucent pass writes no depth, so overlapping translucent faces all show.
            GL.DepthMask(isSolidDraw);
            
            GL.LightModel(LightModelParameter.LightModelTwoSide, 1);
            // The black base material gives way to vertex colors once ColorMaterial is enabled
            // below; specular and shininess still apply.
            Color col = Color.Black;
            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.AmbientAndDiffuse, convertColor(col));
            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Emission, new Color4((byte)0, (byte)0, (byte)0, (byte)0));
            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Specular, new float[4] { 1f, 1f, 1f, 1f });
            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Shininess, 50f);
            GL.Disable(EnableCap.CullFace);
            GL.Enable(EnableCap.Normalize);
            GL.DepthFunc(DepthFunction.Less);

            // Outside buffer mode, any uploaded buffers are deleted here.
            if (bufs != null && method != 2)
            {
                GL.DeleteBuffers(bufs.Length, bufs);
                bufs = null;
            }

            if (method == 2)
            {
                // Upload happens once per rebuild, after which meshArrays are cleared and later
                // frames draw from GPU memory using the saved triCnt. Methods 1 and 0 read the
                // arrays directly, and only this branch empties them.
                if (bufs == null)
                {
                    bufs = new int[4];
                    GL.GenBuffers(bufs.Length, bufs);
                    GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[0]);
                    GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(meshArrays.points.Count * sizeof(float)), meshArrays.points.ToArray(), BufferUsageHint.StaticDraw);
                    GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[1]);
                    GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(meshArrays.normals.Count * sizeof(float)), meshArrays.normals.ToArray(), BufferUsageHint.StaticDraw);
                    GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[2]);
                    GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(meshArrays.glColors.Count * sizeof(uint)), meshArrays.glColors.ToArray(), BufferUsageHint.StaticDraw);
                    GL.BindBuffer(BufferTarget.ElementArrayBuffer, bufs[3]);
                    GL.BufferData(BufferTarget.ElementArrayBuffer, (IntPtr)(meshArrays.triangles.Count * sizeof(uint)), meshArrays.triangles.ToArray(), BufferUsageHint.StaticDraw);
                    triCnt = meshArrays.triangles.Count;
                    meshArrays.Clear();
                }
                GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[0]);
                GL.VertexPointer(3, VertexPointerType.Float, 0, 0);
                GL.EnableClientState(ArrayCap.VertexArray);
                GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[1]);
                GL.NormalPointer(NormalPointerType.Float, 0, 0);
                GL.EnableClientState(ArrayCap.NormalArray);
                GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[2]);
                GL.ColorMaterial(MaterialFace.FrontAndBack, ColorMaterialParameter.AmbientAndDiffuse);
                // A stride of 4 equals one packed color, the same as tight packing.
                GL.ColorPointer(4, ColorPointerType.UnsignedByte, 4, (IntPtr)0);
                GL.EnableClientState(ArrayCap.ColorArray);
                GL.Enable(EnableCap.ColorMaterial);
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, bufs[3]);
                // Unlike methods 1 and 0, this branch draws whatever the showFaces setting is.
                GL.DrawElements(PrimitiveType.Triangles, triCnt, DrawElementsType.UnsignedInt, 0);
                GL.Disable(EnableCap.ColorMaterial);
                GL.DisableClientState(ArrayCap.ColorArray);
                GL.DisableClientState(ArrayCap.VertexArray);
                GL.DisableClientState(ArrayCap.NormalArray);
            }
            else if (method == 1)
            {
                // GL reads the client arrays at DrawElements: they stay pinned until then.
                GCHandle[] pins = { GCHandle.Alloc(meshArrays.points.ToArray(), GCHandleType.Pinned), GCHandle.Alloc(meshArrays.normals.ToArray(), GCHandleType.Pinned), GCHandle.Alloc(meshArrays.glColors.ToArray(), GCHandleType.Pinned) };
                GL.VertexPointer(3, VertexPointerType.Float, 0, pins[0].AddrOfPinnedObject());
                GL.EnableClientState(ArrayCap.VertexArray);
                GL.NormalPointer(NormalPointerType.Float, 0, pins[1].AddrOfPinnedObject());
                GL.EnableClientState(ArrayCap.NormalArray);
                GL.ColorMaterial(MaterialFace.Front, ColorMaterialParameter.AmbientAndDiffuse);
                GL.ColorPointer(4, ColorPointerType.UnsignedByte, 0, pins[2].AddrOfPinnedObject());
                GL.EnableClientState(ArrayCap.ColorArray);
                GL.Enable(EnableCap.ColorMaterial);

                if (Main.threeDSettings.showFaces.Checked)
                {
                    GL.DrawElements(PrimitiveType.Triangles, meshArrays.triangles.Count, DrawElementsType.UnsignedInt, meshArrays.triangles.ToArray());
                }

                GL.Disable(EnableCap.ColorMaterial);
                GL.DisableClientState(ArrayCap.ColorArray);
                GL.DisableClientState(ArrayCap.VertexArray);
                GL.DisableClientState(ArrayCap.NormalArray);
                foreach (GCHandle pin in pins)
                    pin.Free();
            }
            else if (method == 0)
            {
                GL.ColorMaterial(MaterialFace.Front, ColorMaterialParameter.AmbientAndDiffuse);
                GL.Color4(new Color4(col.R, col.G, col.B, col.A));
                GL.Enable(EnableCap.ColorMaterial);

                if (Main.threeDSettings.showFaces.Checked)
                {
                    GL.Begin(PrimitiveType.Triangles);
                    for (int i = 0, e = meshArrays.triangles.Count; i < e; i++)
                    {
                        // Vertex index times 3 gives the float offset into points and normals;
                        // colors are one int per vertex.
                        int j = meshArrays.triangles[i] * 3;
                        int c = meshArrays.glColors[meshArrays.triangles[i]];
                        // Unpacks the R, G, B, A bytes in the order ColorToRgba32 packed them.
                        GL.Color4(new Color4((byte)(c & 0xFF), (byte)((c >> 8) & 0xFF), (byte)((c >> 16) & 0xFF), (byte)(c >> 24)));
                        GL.Normal3(meshArrays.normals[j], meshArrays.normals[j + 1], meshArrays.normals[j + 2]);
                        GL.Vertex3(meshArrays.points[j], meshArrays.points[j + 1], meshArrays.points[j + 2]);
                    }
                    GL.End();
                }
                GL.Disable(EnableCap.ColorMaterial);
            }

            // Restores line width, one-sided lighting and the normalization state for the drawing
            // that follows.
            GL.LineWidth(1f);
            GL.LightModel(LightModelParameter.LightModelTwoSide, 0);

            GL.Disable(EnableCap.Normalize);
        }

        public Color4 convertColor(Color col)
        {
            // The byte constructor of Color4 scales each channel from 0..255 to 0..1.
            return new Color4(col.R, col.G, col.B, col.A);
        }
    }
}
