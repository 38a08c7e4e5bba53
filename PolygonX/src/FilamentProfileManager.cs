/*
 * Declares, inside the partial filament profile form, a private enum that distinguishes a local
 * mode from a remote database mode.
 */
using Newtonsoft.Json;
using PolygonX.model;
using System.Windows.Forms;

namespace PolygonX.view
{
    public partial class FilamentProfileManager : Form
    {
        // Состояние режима
        private enum FilamentManagerMode
        {
            LocalMode,
            RemoteDatabaseMode
        }
    }
}
