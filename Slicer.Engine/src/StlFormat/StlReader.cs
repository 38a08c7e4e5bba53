/*
 * Reads the triangles of an STL stream and yields each one as an array of three points. ReadFacets
 * picks binary or ASCII from the stream length, sets the stream position, and returns a lazy
 * iterator over the shared BinaryReader. So the stream must allow Length and Position, and facets
 * must be enumerated before Dispose.
 */
using Slicer.Engine.Abstract;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Slicer.Engine.StlFormat
{
    /// <summary>
    /// Reads the facets of an ASCII or binary STL stream. A stream whose size matches the binary
    /// layout (84 + 50 per facet) is binary, whatever its first word; any other is read as
    /// ASCII ("vertex x y z" lines, three per facet).
    /// </summary>
    public class StlReader : IStlReader, IDisposable
    {
        private const int HeaderSize = 80;
        private const int FacetSize = 50;

        private readonly BinaryReader reader;

        public StlReader(Stream stream)
        {
            // leaveOpen is true, so disposing the reader does not close the caller's stream.
            this.reader = new BinaryReader(stream, Consts.FileEncoding, true);
        }

        public IEnumerable<FPoint3[]> ReadFacets()
        {
            var stream = this.reader.BaseStream;
            if (stream.Length >= HeaderSize + 4)
            {
                stream.Position = HeaderSize;
                var count = this.reader.ReadUInt32();
                // For example, a count of 2 needs exactly 80 + 4 + 2 × 50 = 184 bytes. The long
                // cast keeps a large count from overflowing the product.
                if (stream.Length == HeaderSize + 4 + (long)count * FacetSize)
                {
                    return ReadBinary(count);
                }
            }
            // Rewinds past the header and count bytes read above, so ASCII parsing starts at the
            // first line.
            stream.Position = 0;
            return ReadAscii();
        }

        private IEnumerable<FPoint3[]> ReadBinary(uint count)
        {
            for (uint i = 0; i < count; i++)
            {
                // normal (3 floats), three vertices, attribute byte count
                this.reader.ReadBytes(12);
                var facet = new FPoint3[3];
                for (int v = 0; v < 3; v++)
                {
                    facet[v] = new FPoint3(this.reader.ReadSingle(), this.reader.ReadSingle(), this.reader.ReadSingle());
                }
                // Skips the per-facet attribute byte count, which is not used.
                this.reader.ReadUInt16();
                yield return facet;
            }
        }

        private IEnumerable<FPoint3[]> ReadAscii()
        {
            var text = new StreamReader(this.reader.BaseStream, Consts.FileEncoding);
            var points = new List<FPoint3>(3);
            string line;
            while ((line = text.ReadLine()) != null)
            {
                var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Only vertex lines count, so "facet normal", "outer loop" and the like are
                // skipped.
                if (parts.Length == 4 && parts[0].Equals("vertex", StringComparison.OrdinalIgnoreCase))
                {
                    // float.Parse throws on a malformed number, and this happens while the caller
                    // enumerates.
                    var xyz = parts.Skip(1).Select(p => float.Parse(p, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
                    points.Add(new FPoint3(xyz[0], xyz[1], xyz[2]));
                    // Left-over vertices (fewer than three) at the end of the stream are dropped.
                    if (points.Count == 3)
                    {
                        yield return points.ToArray();
                        points.Clear();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.reader.Dispose();
        }
    }
}
