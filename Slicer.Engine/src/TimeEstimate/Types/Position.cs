/*
 * Holds a mutable absolute position. Clone makes a memberwise copy, and because every field is a
 * value type the copy is fully independent, so FW_MoveBlock can keep its start and end positions
 * apart from the contexts that go on moving.
 */
namespace Slicer.Engine.TimeEstimate.Types
{
    /// <summary>
    /// Absolute tool position in mm; E is the filament coordinate.
    /// </summary>
    public class Position
    {
        public float X;
        public float Y;
        public float Z;
        public double E;

        public void SetXY(float x, float y)
        {
            X = x;
            Y = y;
        }

        public void SetXYE(float x, float y, double e)
        {
            SetXY(x, y);
            E = e;
        }

        public void SetZ(float z)
        {
            Z = z;
        }

        public void SetE(double e)
        {
            E = e;
        }

        public Position Clone()
        {
            return (Position)MemberwiseClone();
        }
    }
}
