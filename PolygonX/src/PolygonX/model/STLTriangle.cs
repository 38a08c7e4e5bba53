using System;
using System.Collections.Generic;
using OpenTK;

namespace PolygonX.model
{
    /// <summary>
    /// One facet of an STL model, in model coordinates; shell is the part (1..nShells) it
    /// belongs to.
    /// </summary>
    public class STLTriangle
    {
        public Vector3 p1, p2, p3, normal;
        public int shell;

        public STLTriangle()
        {
        }

        public STLTriangle(STLTriangle t)
        {
            p1 = t.p1;
            p2 = t.p2;
            p3 = t.p3;
            normal = t.normal;
            shell = t.shell;
        }
    }

    /// <summary>
    /// Orders facets by part, then from the lowest point up.
    /// </summary>
    public class STLTriangleComparer : IComparer<STLTriangle>
    {
        public int Compare(STLTriangle a, STLTriangle b)
        {
            if (a.shell != b.shell)
                return a.shell.CompareTo(b.shell);
            return Math.Min(a.p1.Z, Math.Min(a.p2.Z, a.p3.Z)).CompareTo(Math.Min(b.p1.Z, Math.Min(b.p2.Z, b.p3.Z)));
        }
    }

    /// <summary>
    /// GL arrays of a model: three floats a vertex in points and normals, one packed colour a
    /// vertex, three vertex indices a triangle.
    /// </summary>
    public class MeshArrays
    {
        public List<float> points = new List<float>();
        public List<float> normals = new List<float>();
        public List<int> glColors = new List<int>();
        public List<int> triangles = new List<int>();

        public void Clear()
        {
            points.Clear();
            normals.Clear();
            glColors.Clear();
            triangles.Clear();
        }

        public bool IsEmpty()
        {
            return triangles.Count == 0;
        }
    }
}
