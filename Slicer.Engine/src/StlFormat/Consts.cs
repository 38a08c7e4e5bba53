/*
 * Holds the ASCII text encoding shared by the STL format code.
 */
using System.Text;

namespace Slicer.Engine.StlFormat
{
    public static class Consts
    {
        public static readonly Encoding FileEncoding = Encoding.GetEncoding("ASCII");
    }
}
