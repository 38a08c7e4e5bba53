/*
 * Builds a 10 mm cube as twelve triangles and writes it twice. The binary STL has an 80-byte
 * header, a uint facet count, then per facet a zero normal, nine floats and a two-byte attribute.
 * The ASCII form is STL text. The test then checks that StlLoader.LoadFasets returns the same
 * vertex coordinates, in the same order, from either byte array.
 */
using Slicer.Engine.StlFormat;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PolygonX.Tests
{
    public class EngineStlTests
    {
        /// <summary>
        /// The 12 triangles of a 10 mm cube.
        /// </summary>
        private static List<float[][]> Cube()
        {
            var quads = new[]
            {
                new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 },
                new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 },
            };
            // Bits of the corner index pick the coordinates: bit 0 is x, bit 1 is y, bit 2 is z,
            // each 0 or 10; corner 6 (binary 110) is (0, 10, 10).
            float[] Corner(int i) => new float[] { (i & 1) * 10, (i >> 1 & 1) * 10, (i >> 2 & 1) * 10 };
            // Each quad splits into two triangles sharing its first and third corners, so the six
            // quads give the 12 facets counted below.
            return quads.SelectMany(q => new[]
            {
                new[] { Corner(q[0]), Corner(q[1]), Corner(q[2]) },
                new[] { Corner(q[0]), Corner(q[2]), Corner(q[3]) },
            }).ToList();
        }

        [Fact]
        public void BinaryAndAsciiCubeReadToTheSameTwelveFacets()
        {
            var cube = Cube();
            var binary = new MemoryStream();
            using (var writer = new BinaryWriter(binary))
            {
                writer.Write(new byte[80]);
                writer.Write((uint)cube.Count);
                foreach (var facet in cube)
                {
                    // The normal stays all zero; only vertices are compared.
                    writer.Write(new byte[12]);
                    foreach (var v in facet.SelectMany(p => p))
                    {
                        writer.Write(v);
                    }
                    writer.Write((ushort)0);
                }
            }
            var ascii = new StringBuilder("solid cube\n");
            foreach (var facet in cube)
            {
                ascii.Append(" facet normal 0 0 0\n  outer loop\n");
                foreach (var p in facet)
                {
                    // Only x uses exponent form (10 becomes 1.000000E+001), so the reader meets
                    // both number styles; InvariantCulture keeps the decimal point a dot.
                    ascii.Append(string.Format(CultureInfo.InvariantCulture, "   vertex {0:E6} {1} {2}\n", p[0], p[1], p[2]));
                }
                ascii.Append("  endloop\n endfacet\n");
            }
            ascii.Append("endsolid cube\n");

            // MemoryStream.ToArray still works after the writer's disposal closed the stream.
            var fromBinary = StlLoader.LoadFasets(binary.ToArray()).Facets;
            var fromAscii = StlLoader.LoadFasets(Encoding.ASCII.GetBytes(ascii.ToString())).Facets;

            Assert.Equal(12, fromBinary.Count);
            var flat = cube.SelectMany(f => f.SelectMany(p => p)).ToList();
            // Flattened x, y, z sequences are compared, so facet and vertex order must match as
            // well as values.
            Assert.Equal(flat, fromBinary.SelectMany(f => f.SelectMany(p => new[] { p.x, p.y, p.z })));
            Assert.Equal(flat, fromAscii.SelectMany(f => f.SelectMany(p => new[] { p.x, p.y, p.z })));
        }
    }
}
