using System.Globalization;

namespace PolygonX
{
    /// <summary>
    /// Main's members that the network printer files read before Main.cs joins the build.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// The number format of values shown to the user (Main's constructor sets "." as the
        /// decimal separator). Moved here from Main.cs.
        /// </summary>
        public NumberFormatInfo provider = new NumberFormatInfo();
    }
}
