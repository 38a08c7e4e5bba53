/*
 * Adds a private two-value mode enum to this partial form class.
 */
namespace PolygonX.view
{
    public partial class FilamentProfileManagerV2 : System.Windows.Forms.Form
    {
        private enum FilamentManagerMode
        {
            /// <summary>
            /// Value zero, so an unassigned field of this enum defaults here.
            /// </summary>
            LocalMode = 0,
            RemoteDatabaseMode = 1
        }
    }
}
