/*
 * Holds toolpath line segments and draws them as coloured OpenGL lines. AddSegment appends a
 * segment and widens the inherited bounds, Clear empties both, and each Paint call walks the whole
 * list, skipping segments whose layer lies outside MinLayer..MaxLayer.
 */
using System.Collections.Generic;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using PolygonX.view.utils;

namespace PolygonX.model
{
    /// <summary>
    /// The job preview's model: the toolpaths of a task as line segments, each coloured by its
    /// kind (MotionColors) and drawn from MinLayer up to MaxLayer.
    /// </summary>
    public class GCodeVisual : ThreeDModel
    {
        public class Segment
        {
            public Vector3 from, to;
            public VelraNixMotionTypes type;
            public int layer;
        }

        /// <summary>
        /// Kept in the order added; Paint draws them in that order.
        /// </summary>
        public readonly List<Segment> segments = new List<Segment>();
        /// <summary>
        /// With these defaults every layer is drawn; both limits are inclusive.
        /// </summary>
        public int MaxLayer = int.MaxValue;
        public int MinLayer = int.MinValue;

        public void AddSegment(Vector3 from, Vector3 to, VelraNixMotionTypes type, int layer)
        {
            segments.Add(new Segment { from = from, to = to, type = type, layer = layer });
            // On the first segment (Count is 1) the bounds come from that segment alone, so the
            // zeros left by Clear do not stretch the box; a first segment from x 10 to x 20 gives
            // xMin 10 and xMax 20, not 0 and 20.
            xMin = segments.Count == 1 ? System.Math.Min(from.X, to.X) : System.Math.Min(xMin, System.Math.Min(from.X, to.X));
            xMax = segments.Count == 1 ? System.Math.Max(from.X, to.X) : System.Math.Max(xMax, System.Math.Max(from.X, to.X));
            yMin = segments.Count == 1 ? System.Math.Min(from.Y, to.Y) : System.Math.Min(yMin, System.Math.Min(from.Y, to.Y));
            yMax = segments.Count == 1 ? System.Math.Max(from.Y, to.Y) : System.Math.Max(yMax, System.Math.Max(from.Y, to.Y));
            zMin = segments.Count == 1 ? System.Math.Min(from.Z, to.Z) : System.Math.Min(zMin, System.Math.Min(from.Z, to.Z));
            zMax = segments.Count == 1 ? System.Math.Max(from.Z, to.Z) : System.Math.Max(zMax, System.Math.Max(from.Z, to.Z));
        }

        public override void Clear()
        {
            segments.Clear();
            xMin = xMax = yMin = yMax = zMin = zMax = 0f;
        }

        public override void Paint()
        {
            var colors = MotionColors.GetInstance().ColorsByMotion;
            GL.Disable(EnableCap.Lighting);
            // Every vertex pair issued before GL.End becomes one independent line.
            GL.Begin(PrimitiveType.Lines);
            foreach (Segment s in segments)
            {
                // A segment is skipped when its layer is above MaxLayer or below MinLayer.
                if (s.layer > MaxLayer || s.layer < MinLayer)
                    continue;
                GL.Color4(colors[s.type]);
                GL.Vertex3(s.from);
                GL.Vertex3(s.to);
            }
            GL.End();
            // Lighting is turned back on whatever its state before Paint.
            GL.Enable(EnableCap.Lighting);
        }
    }
}
