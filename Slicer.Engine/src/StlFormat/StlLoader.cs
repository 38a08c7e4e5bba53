/*
 * Reads STL facets from a byte array or from a file path. Both overloads wrap the data in a
 * stream, hand it to StlReader and copy every facet into an StlMesh. The result leaves MeshName
 * unset.
 */
using System;
using System.IO;
using System.Linq;
using NLog;

namespace Slicer.Engine.StlFormat
{
    public static class StlLoader
    {
        public static StlMesh LoadFasets(byte[] fileData)
        {
            try
            {
                using (var ms = new MemoryStream(fileData))
                {
                    using (var reader = new StlReader(ms))
                    {
                        // ToList reads all facets before the using blocks dispose the reader and
                        // the stream, so the mesh never needs the stream again.
                        return new StlMesh
                        {
                            Facets = reader.ReadFacets().ToList()
                        };
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static StlMesh LoadFasets(string fileName)
        {
            try
            {
                // The file stays open only while its facets are being read.
                using (var ms = File.OpenRead(fileName))
                {
                    using (var reader = new StlReader(ms))
                    {
                        return new StlMesh
                        {
                            Facets = reader.ReadFacets().ToList()
                        };
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
