using OpenTK;

namespace PolygonX.model
{
    /// <summary>
    /// A point or a per-axis triple (position, rotation in degrees, scale factors). A class, so
    /// a model's Position can be changed field by field.
    /// </summary>
    public class Coord3D
    {
        public float x;
        public float y;
        public float z;

        public Coord3D(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Something the 3D view draws: an STL model or the job's toolpaths. The bounds are in
    /// scene coordinates as of the model's last bounds update.
    /// </summary>
    public abstract class ThreeDModel
    {
        public Coord3D Position = new Coord3D(0f, 0f, 0f);
        public Coord3D Rotation = new Coord3D(0f, 0f, 0f);
        public Coord3D Scale = new Coord3D(1f, 1f, 1f);
        public bool Selected = false;
        public float xMin, xMax, yMin, yMax, zMin, zMax;

        public virtual Vector3 getCenter()
        {
            return new Vector3(Position.x, Position.y, Position.z);
        }

        /// <summary>
        /// Draws the model with the GL context of the view current.
        /// </summary>
        public abstract void Paint();

        public virtual void Clear()
        {
        }
    }
}
