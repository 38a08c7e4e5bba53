/*
 * Hosts an OpenGL control and draws the current scene on each paint. Render clears the frame,
 * builds a perspective projection and a model-view that centres the print area, draws the bed
 * grid, and then draws the lit models, each under its own transform. In editor scenes it also
 * draws axes for the selected model and passes a copy of the frame to screenshot listeners. Render
 * stores the combined matrix of the last drawn frame. LayFlat inverts that matrix to turn a click
 * into a ray, so the view must have been drawn before a click is handled.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using PolygonX.model;
using PolygonX.view.utils;

namespace PolygonX.view
{
    /// <summary>
    /// The 3D view of the main window: draws the bed and the models of the scene in view from the
    /// scene's camera with OpenGL. The main window sets view to the model list's scene or to the
    /// job preview.
    /// </summary>
    public class ThreeDControl : UserControl
    {
        private readonly GLHost.GLControl gl = new GLHost.GLControl();
        private readonly ContextMenuStrip transformMenu = new ContextMenuStrip();

        /// <summary>
        /// A null view makes Render do nothing; the view's editor flag turns on axes, picking, the
        /// transform menu and screenshots.
        /// </summary>
        public ThreeDView view;

        /// <summary>
        /// Set when the models' GL arrays must be rebuilt (slicing cuts or colours changed); cleared
        /// once a frame has drawn them.
        /// </summary>
        public bool updateCuts;

        /// <summary>
        /// In flat rotate mode a left click on a model's face turns the model so that face lies on
        /// the bed.
        /// </summary>
        public bool FlatRotateMode;

        /// <summary>
        /// Model-view times projection of the last drawn frame, which LayFlat uses to unproject
        /// clicks; it is stale until Render has run once.
        /// </summary>
        private Matrix4 sceneMatrix;

        public event EventHandler<TransformationRequestType> OpenTransformFormRequest;

        /// <summary>
        /// Raised after an editor scene is drawn, with the frame as an image (the task thumbnail).
        /// </summary>
        public event EventHandler<Bitmap> onScreenShotReady;

        public ThreeDControl()
        {
            gl.Dock = DockStyle.Fill;
            gl.Paint += Gl_Paint;
            gl.MouseUp += Gl_MouseUp;
            Controls.Add(gl);
            // Adds one menu item per enum value, labelled from the key "B_STL_" plus the
            // upper-case name. The Tag holds the value so the shared handler can read it back from
            // the sender.
            foreach (TransformationRequestType type in Enum.GetValues(typeof(TransformationRequestType)))
            {
                var item = new ToolStripMenuItem(Trans.T("B_STL_" + type.ToString().ToUpperInvariant())) { Tag = type };
                item.Click += (s, e) => OpenTransformFormRequest?.Invoke(this, (TransformationRequestType)((ToolStripItem)s).Tag);
                transformMenu.Items.Add(item);
            }
        }

        public void UpdateChanges()
        {
            gl.Invalidate();
        }

        /// <summary>
        /// Draws the current scene at once (not waiting for the next paint).
        /// </summary>
        public void Render()
        {
            // Also skips a zero-size control, where the aspect ratio below would divide by a zero
            // height.
            if (view == null || !gl.HasContext || gl.Width <= 0 || gl.Height <= 0)
                return;
            gl.MakeCurrent();
            GL.Viewport(0, 0, gl.Width, gl.Height);
            GL.ClearColor(Color.FromArgb(235, 238, 242));
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            PrinterSettings ps = Main.printerSettings;
            // A 45° vertical field of view; anything nearer than 1 or farther than 20000 scene
            // units is clipped.
            Matrix4 projection = Matrix4.CreatePerspectiveFieldOfView((float)Math.PI / 4, gl.Width / (float)gl.Height, 1f, 20000f);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref projection);
            // OpenTK multiplies row vectors, so the leftmost matrix is applied first. With BedLeft
            // 0 and width 200, x is first shifted by -100 so the bed centre sits at the origin;
            // the scene is then tilted about X and seen from userPosition with Z up.
            Matrix4 modelView = Matrix4.CreateTranslation(-(ps.BedLeft + ps.PrintAreaWidth / 2), -(ps.BedFront + ps.PrintAreaDepth / 2), 0f)
                * Matrix4.CreateRotationX(MathHelper.DegreesToRadians(view.tilt))
                * Matrix4.LookAt(view.userPosition, Vector3.Zero, Vector3.UnitZ);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ref modelView);
            sceneMatrix = modelView * projection;

            GL.Enable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            // The bed is drawn before lighting is enabled, so it keeps its flat colour.
            DrawBed(ps);

            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            // W = 1 makes this a positional light; it is given under the current model-view, so it
            // stays fixed relative to the bed.
            GL.Light(LightName.Light0, LightParameter.Position, new Vector4(ps.PrintAreaWidth / 2, -ps.PrintAreaDepth, ps.PrintAreaHeight * 2, 1f));
            GL.Light(LightName.Light0, LightParameter.Diffuse, new Color4(0.8f, 0.8f, 0.8f, 1f));
            GL.Light(LightName.Light0, LightParameter.Ambient, new Color4(0.3f, 0.3f, 0.3f, 1f));
            foreach (ThreeDModel model in view.models)
            {
                // Push and Pop keep one STL's transform from leaking into the next model, and
                // non-STL models are drawn in scene coordinates.
                GL.PushMatrix();
                STL stl = model as STL;
                if (stl != null)
                    GL.MultMatrix(ref stl.trans);
                model.Paint();
                GL.PopMatrix();
                if (stl != null && stl.Selected && view.editor)
                    DrawAxis(stl);
            }
            GL.Disable(EnableCap.Lighting);
            // Cleared only after every model's Paint has run for this frame.
            updateCuts = false;

            // The frame is read before SwapBuffers. Each call hands listeners a new Bitmap that
            // this control keeps no reference to.
            if (view.editor && onScreenShotReady != null)
                onScreenShotReady(this, ReadFrame());
            gl.SwapBuffers();
        }

        private void Gl_Paint(object sender, PaintEventArgs e)
        {
            Render();
        }

        private void Gl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && FlatRotateMode && view != null && view.editor)
                LayFlat(e.Location);
            // Transformations are offered for a selected model of the model list's scene.
            if (e.Button == MouseButtons.Right && view != null && view.editor && SelectedModel() != null)
                transformMenu.Show(gl, e.Location);
        }

        /// <summary>
        /// Finds the model face under the point and turns its model about its centre so the
        /// face's outer normal points down, then lands it.
        /// </summary>
        public void LayFlat(Point point)
        {
            // A click is mapped to normalised device coordinates, with y flipped because screen y
            // runs down. For an 800-pixel-wide control, x = 200 gives -0.5. Points at depth -1 and
            // 1 are unprojected and divided by W, so dir runs from the near plane to the far plane
            // and is not normalised.
            Matrix4 inverse = Matrix4.Invert(sceneMatrix);
            float x = 2f * point.X / gl.Width - 1f, y = 1f - 2f * point.Y / gl.Height;
            Vector4 near = new Vector4(x, y, -1f, 1f) * inverse, far = new Vector4(x, y, 1f, 1f) * inverse;
            Vector3 origin = near.Xyz / near.W, dir = far.Xyz / far.W - origin;
            STL hitModel = null;
            Vector3 hitNormal = Vector3.Zero;
            float best = float.MaxValue;
            // Every triangle of every STL is tested in scene space through its trans, and the
            // nearest hit wins. The cost grows with the total triangle count.
            foreach (STL stl in view.models.OfType<STL>())
                foreach (STLTriangle t in stl.list)
                {
                    Vector3 a = Vector3.TransformPosition(t.p1, stl.trans), b = Vector3.TransformPosition(t.p2, stl.trans), c = Vector3.TransformPosition(t.p3, stl.trans);
                    float dist = RayHit(origin, dir, a, b, c);
                    if (dist < best)
                    {
                        best = dist;
                        hitModel = stl;
                        // The normal follows the winding order, so it points outward only for
                        // triangles wound counter-clockwise as seen from outside.
                        hitNormal = Vector3.Normalize(Vector3.Cross(b - a, c - a));
                    }
                }
            if (hitModel == null)
                return;
            Vector3 down = -Vector3.UnitZ;
            // The axis is normal × down, and the angle comes from their dot product. A normal of
            // +X gives axis (0,1,0) and 90°. The clamp keeps rounding from pushing Acos outside
            // [-1,1], which would give NaN.
            Vector3 axis = Vector3.Cross(hitNormal, down);
            float angle = (float)Math.Acos(MathHelper.Clamp(Vector3.Dot(hitNormal, down), -1f, 1f));
            // For a normal already pointing down or straight up, the cross product vanishes; X is
            // then used, which leaves a 0° turn unchanged and flips a 180° turn over X.
            if (axis.LengthSquared < 1e-10f)
                axis = Vector3.UnitX;
            Vector3 center = hitModel.getCenter();
            // The product is appended after the existing trans: move the point getCenter returns
            // to the origin, rotate, then move back.
            hitModel.trans *= Matrix4.CreateTranslation(-center) * Matrix4.CreateFromAxisAngle(Vector3.Normalize(axis), angle) * Matrix4.CreateTranslation(center);
            // Keeps Position in step with the translation part of the new trans before landing and
            // refreshing the composer.
            Vector3 position = hitModel.trans.ExtractTranslation();
            hitModel.Position = new Coord3D(position.X, position.Y, position.Z);
            hitModel.Land();
            Main.main.stlComposer1.updateSTLState(hitModel);
            Main.main.stlComposer1.UpdateSTLDimensions();
            UpdateChanges();
        }

        /// <summary>
        /// Distance along the ray to the triangle (Möller–Trumbore), or float.MaxValue.
        /// </summary>
        private static float RayHit(Vector3 origin, Vector3 dir, Vector3 a, Vector3 b, Vector3 c)
        {
            Vector3 e1 = b - a, e2 = c - a, p = Vector3.Cross(dir, e2);
            float det = Vector3.Dot(e1, p);
            if (Math.Abs(det) < 1e-12f)
                return float.MaxValue;
            Vector3 s = origin - a;
            float u = Vector3.Dot(s, p) / det;
            Vector3 q = Vector3.Cross(s, e1);
            float v = Vector3.Dot(dir, q) / det;
            float dist = Vector3.Dot(e2, q) / det;
            // u and v are barycentric, so u + v > 1 lies outside the triangle. dist is measured in
            // multiples of dir, where 0.5 means halfway from the near plane to the far plane, and
            // points behind the near plane are rejected.
            return u < 0 || v < 0 || u + v > 1 || dist <= 0 ? float.MaxValue : dist;
        }

        /// <summary>
        /// Returns the first selected STL in list order; selected models that are not STLs are
        /// ignored.
        /// </summary>
        private STL SelectedModel()
        {
            foreach (ThreeDModel model in view.models)
                if (model.Selected && model is STL)
                    return (STL)model;
            return null;
        }

        private static void DrawBed(PrinterSettings ps)
        {
            GL.Disable(EnableCap.Lighting);
            // With depth writes off, the bed does not occlude models drawn after it at or near z =
            // 0.
            GL.DepthMask(false);
            GL.Color4(Color.FromArgb(255, 200, 204, 210));
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(ps.BedLeft, ps.BedFront, 0f);
            GL.Vertex3(ps.BedLeft + ps.PrintAreaWidth, ps.BedFront, 0f);
            GL.Vertex3(ps.BedLeft + ps.PrintAreaWidth, ps.BedFront + ps.PrintAreaDepth, 0f);
            GL.Vertex3(ps.BedLeft, ps.BedFront + ps.PrintAreaDepth, 0f);
            GL.End();
            // A 10 mm grid.
            GL.Color4(Color.FromArgb(255, 170, 174, 180));
            GL.Begin(PrimitiveType.Lines);
            // There is a line every 10 units from the bed's left edge, so a width of 200 gives 21
            // lines. With a width of 205 the last line is at 200, and the far edge gets none.
            for (float x = 0; x <= ps.PrintAreaWidth; x += 10f)
            {
                GL.Vertex3(ps.BedLeft + x, ps.BedFront, 0.01f);
                GL.Vertex3(ps.BedLeft + x, ps.BedFront + ps.PrintAreaDepth, 0.01f);
            }
            for (float y = 0; y <= ps.PrintAreaDepth; y += 10f)
            {
                GL.Vertex3(ps.BedLeft, ps.BedFront + y, 0.01f);
                GL.Vertex3(ps.BedLeft + ps.PrintAreaWidth, ps.BedFront + y, 0.01f);
            }
            GL.End();
            // Restores depth writes so the models fill the depth buffer.
            GL.DepthMask(true);
        }

        /// <summary>
        /// Axes through the selected model's centre; the one Main.Transformation names is drawn
        /// wide (all three for AllAxis).
        /// </summary>
        private static void DrawAxis(STL stl)
        {
            Vector3 c = stl.getCenter();
            float len = Math.Max(stl.xMax - stl.xMin, Math.Max(stl.yMax - stl.yMin, stl.zMax - stl.zMin));
            GL.Disable(EnableCap.Lighting);
            DrawAxisLine(c, new Vector3(len, 0, 0), Color.Red, TransformationAxis.XAxis);
            DrawAxisLine(c, new Vector3(0, len, 0), Color.Green, TransformationAxis.YAxis);
            DrawAxisLine(c, new Vector3(0, 0, len), Color.Blue, TransformationAxis.ZAxis);
            // Resets the width so later lines are not drawn wide.
            GL.LineWidth(1f);
            GL.Enable(EnableCap.Lighting);
        }

        private static void DrawAxisLine(Vector3 c, Vector3 half, Color color, TransformationAxis axis)
        {
            GL.LineWidth(Main.Transformation == axis || Main.Transformation == TransformationAxis.AllAxis ? 3f : 1f);
            GL.Color4(color);
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(c - half);
            GL.Vertex3(c + half);
            GL.End();
        }

        private Bitmap ReadFrame()
        {
            var bmp = new Bitmap(gl.Width, gl.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The Bgra byte order matches the memory layout of GDI+'s 32bppArgb, so the rows copy
            // straight into the bitmap.
            GL.ReadPixels(0, 0, bmp.Width, bmp.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
            bmp.UnlockBits(data);
            // GL rows run bottom-up.
            bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
            return bmp;
        }
    }
}
