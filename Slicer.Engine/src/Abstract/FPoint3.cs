/*
 * Holds one 3D point as three public floats; the default constructor leaves all three at zero.
 */
namespace Slicer.Engine.Abstract
{
    /// <summary>
    /// 3 floats
    /// </summary>
    public class FPoint3
    {
        public float x, y, z;
        public FPoint3()
        {
        }

        public FPoint3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }
    }
}
