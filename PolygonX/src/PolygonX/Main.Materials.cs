using PolygonX.view;

namespace PolygonX
{
    public partial class Main
    {
        /// <summary>
        /// The material list, read from renveraPath/data/materials in the constructor.
        /// </summary>
        public FilamentList filament_list;
    }
}
