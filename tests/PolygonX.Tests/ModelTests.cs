/*
 * Tests for loading binary STL cubes, transforming them, scaling through the transformation panel,
 * undo and redo, and drawing and picking in the 3D view. The constructor rebuilds the static
 * globals that the model and view code read, and xunit runs it again for each test. CubeFile
 * writes a cube to a temp file, and each test loads it through STL or the composer before checking
 * bounds, facets or pixels. Main.main is shared static state, so every test sees the composer and
 * view set up just before it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenTK;
using PolygonX.model;
using PolygonX.view;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// Models loaded from STL files, their transformations and the 3D view. Main.main is a bare
    /// Main holding only the model list and the 3D view, as the panels reach them.
    /// </summary>
    public class ModelTests
    {
        public ModelTests()
        {
            AppHome.Init();
            // Settings go to a registry subkey of their own, named after the root key plus
            // "ModelTests".
            Main.threeDSettings = new ThreeDSettings(Registry.CurrentUser.CreateSubKey(Main.RootKeyName + "ModelTests"));
            Main.printerSettings = new PrinterSettings();
            GlobalAccountManager.SetInstance(new AccountManager(false, Guid.NewGuid(), string.Empty, AccountContext.Empty));
            // GetUninitializedObject skips Main's constructor, so no window is built and only the
            // fields assigned below are set.
            Main.main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            Main.main.threedview = new ThreeDControl();
            Main.main.stlComposer1 = new STLComposer();
            // The view draws the composer's own scene object, so models added to the composer show
            // up in the view.
            Main.main.threedview.view = Main.main.stlComposer1.scene;
        }

        /// <summary>
        /// Writes a binary STL of an axis-aligned cube with the given side, its corner at origin.
        /// </summary>
        internal static string CubeFile(float side)
        {
            // Each quad lists four corner indices in an order whose triangles face outward. The
            // first quad 0,2,3,1 is the bottom: (0,0,0), (0,s,0), (s,s,0) gives the cross product
            // (0,0,-s²), pointing down.
            int[][] quads = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            // Bits 0, 1 and 2 of the index pick x, y and z. For example, corner 5 (binary 101) is
            // (side, 0, side).
            float[] Corner(int i) => new[] { (i & 1) * side, (i >> 1 & 1) * side, (i >> 2 & 1) * side };
            // The file name holds the side, so a 20 cube becomes cube20.stl, which is what
            // ToString is expected to return. A second call with the same side overwrites it.
            string file = Path.Combine(Path.GetTempPath(), "cube" + side + ".stl");
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(new byte[80]);
                // The facet count is 12: six quads, each split into two triangles.
                writer.Write(12u);
                foreach (int[] q in quads)
                    foreach (int[] tri in new[] { new[] { q[0], q[1], q[2] }, new[] { q[0], q[2], q[3] } })
                    {
                        // The 12-byte normal is left zero, and the bottom-normal assertion expects
                        // the loader to compute it from the vertices.
                        writer.Write(new byte[12]);
                        foreach (int c in tri)
                            foreach (float v in Corner(c))
                                writer.Write(v);
                        // The attribute count ends each 50-byte record.
                        writer.Write((ushort)0);
                    }
            }
            return file;
        }

        private static STL LoadCube(float side)
        {
            var stl = new STL();
            stl.Load(CubeFile(side));
            return stl;
        }

        [Fact]
        public void BinaryCubeLoadsTwelveFacetsAndItsBounds()
        {
            STL stl = LoadCube(20f);
            Assert.Equal(12, stl.list.Count);
            Assert.Equal(new[] { 0f, 20f, 0f, 20f, 0f, 20f }, new[] { stl.xMin, stl.xMax, stl.yMin, stl.yMax, stl.zMin, stl.zMax });
            Assert.Equal("cube20", stl.ToString());
            // Face normals point out of the cube: the bottom facets face down.
            Assert.All(stl.list.Where(t => t.p1.Z == 0 && t.p2.Z == 0 && t.p3.Z == 0), t => Assert.Equal(-1f, t.normal.Z, 3));
        }

        [Fact]
        public void TransformationsChangeTheGeometry()
        {
            STL stl = LoadCube(20f);
            stl.Position.z = 7f;
            // Land moves the cube down from z 7 so that its lowest point is 0.
            stl.Land();
            stl.UpdateBoundingBox();
            Assert.Equal(0f, stl.zMin, 3);

            stl.SetZOffset(0.2f);
            // The expected zMin is 0.5, not 0.7, so a later offset replaces the earlier one rather
            // than adding to it.
            stl.SetZOffset(0.5f);
            stl.UpdateBoundingBox();
            Assert.Equal(0.5f, stl.zMin, 3);

            // A 20 cube centred on (100, 50) spans x 90 to 110 and y 40 to 60.
            stl.Center(100f, 50f);
            stl.UpdateBoundingBox();
            Assert.Equal(new[] { 90f, 110f, 40f, 60f }, new[] { stl.xMin, stl.xMax, stl.yMin, stl.yMax });

            // Mirroring bakes the placement into the vertices and keeps the bounds; a bottom facet
            // stays facing down.
            stl.Mirror(TransformationAxis.XAxis);
            stl.UpdateBoundingBox();
            Assert.Equal(new[] { 90f, 110f }, new[] { stl.xMin, stl.xMax });
            Assert.Equal(0f, stl.Position.x);
            Assert.Contains(stl.list, t => Math.Abs(t.normal.Z + 1f) < 1e-3 && t.p1.Z < 1f);

            STL copy = stl.copySTL();
            // The copy is placed 5 beyond the original's yMax.
            Assert.Equal(stl.yMax + 5f, copy.yMin, 3);
            copy.list[0].p1.X = -1f;
            // Changing the copy's vertex leaves the original unchanged, so the copy has its own
            // triangles.
            Assert.NotEqual(-1f, stl.list[0].p1.X);

            // The 10 cube is appended as a second shell: 12 + 12 facets, with 12 of them tagged
            // shell 2.
            stl.CopyFromSTL(LoadCube(10f));
            Assert.Equal(2, stl.nShells);
            Assert.Equal(24, stl.list.Count);
            Assert.Equal(12, stl.list.Count(t => t.shell == 2));

            // applying the transformation before the model was ever painted
            stl.saveSTLtransformation();
            Assert.Equal(24, stl.list.Count);
        }

        [Fact]
        public void ScaleControlScalesTheModel()
        {
            STL stl = Main.main.stlComposer1.AddSTL(CubeFile(20f));
            var container = new STLTransformationContainer(new STLSliceShadow());
            Main.main.left_panel = new Panel();
            container.SetScaleMode(stl, 1);
            var scale = container.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<ScaleControl>()).Single();
            // x_val is private and is reached by reflection. Setting it to 2 must double z as
            // well, so the scale is uniform, and the cube stays on the bed.
            var xValue = (MyNumericUpDown)typeof(ScaleControl).GetField("x_val", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scale);
            xValue.Value = 2;
            stl.UpdateBoundingBox();
            Assert.Equal(40f, stl.xMax - stl.xMin, 2);
            Assert.Equal(40f, stl.zMax - stl.zMin, 2);
            Assert.Equal(0f, stl.zMin, 2);
        }

        [Fact]
        public void UndoAndRedoRestoreTheModels()
        {
            STLComposer composer = Main.main.stlComposer1;
            STL stl = composer.AddSTL(CubeFile(20f));
            var subject = new STLTreeListView(composer, Main.main.threedview);
            var history = new GenericUndoRedo.UndoRedoHistory<STLTreeListView>(subject);
            // The memento is taken before the mirror and the move, so Undo has that earlier state
            // to return to.
            history.Do(subject.CreateMemento());
            stl.Mirror(TransformationAxis.ZAxis);
            stl.Position.x += 30f;
            stl.UpdateBoundingBox();
            float movedX = stl.xMin;

            history.Undo();
            STL restored = composer.Models.Single();
            // After undo the cube is expected back at x 90 to 110 and selected.
            Assert.Equal(new[] { 90f, 110f }, new[] { restored.xMin, restored.xMax });
            Assert.True(restored.Selected);
            history.Redo();
            Assert.Equal(movedX, composer.Models.Single().xMin, 3);
            // Redo uses up the single undone step.
            Assert.False(history.CanRedo);
        }

        [Fact]
        public void ThreeDViewDrawsALoadedModel()
        {
            using (var form = new Form { ClientSize = new Size(320, 240) })
            {
                ThreeDControl view = Main.main.threedview;
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                Main.main.stlComposer1.AddSTL(CubeFile(60f));
                Bitmap frame = null;
                // Render hands its bitmap to this handler, which is how the test gets the drawn
                // frame.
                view.onScreenShotReady += (s, bmp) => frame = bmp;
                form.Show();
                // Pumping once lets the shown form create its handles before Render is called.
                Application.DoEvents();
                view.Render();
                Assert.NotNull(frame);
                // The background is light grey, the bed grey; the cube is drawn in the first
                // nozzle's blue.
                int blue = 0;
                // Every second pixel in both directions is sampled, and a pixel counts as blue
                // when B exceeds R by more than 40.
                for (int x = 0; x < frame.Width; x += 2)
                    for (int y = 0; y < frame.Height; y += 2)
                    {
                        Color c = frame.GetPixel(x, y);
                        if (c.B > c.R + 40)
                            blue++;
                    }
                Assert.True(blue > 100, "cube pixels: " + blue);
            }
        }

        [Fact]
        public void FlatRotateLaysTheClickedFaceOnTheBed()
        {
            using (var form = new Form { ClientSize = new Size(320, 240) })
            {
                ThreeDControl view = Main.main.threedview;
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                STL stl = Main.main.stlComposer1.AddSTL(CubeFile(60f));
                // Rotating 45° about X tilts the cube onto an edge, so its height grows to 60·√2 ≈
                // 84.85.
                stl.trans = Matrix4.CreateRotationX(MathHelper.PiOver4) * stl.trans;
                stl.Land();
                stl.UpdateBoundingBox();
                Assert.Equal(60f * (float)Math.Sqrt(2), stl.zMax - stl.zMin, 1);
                form.Show();
                Application.DoEvents();
                view.Render();
                // (160, 120) is the centre of the 320×240 client area, and the face under that
                // point is laid on the bed, bringing the height back to 60.
                view.LayFlat(new Point(160, 120));
                stl.UpdateBoundingBox();
                Assert.Equal(60f, stl.zMax - stl.zMin, 1);
                Assert.Equal(0f, stl.zMin, 2);
            }
        }
    }
}
