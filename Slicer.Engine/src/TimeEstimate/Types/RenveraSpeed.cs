/*
 * Two enums name the speed categories used in time estimates and the print modes, with alias names
 * that map to the same integer values and a count member at the end of each.
 */
namespace Slicer.Engine.TimeEstimate.Types
{
    public enum RenveraSpeedProfile
    {
        Undefined = 0,
        
        Perimeter = 1,
        Loops = 2,
        Support = 3,
        InterfaceSupport = 4,
        Infill = 5,
        Travel = 6,

        // The numbered names of the same profiles.
        N1 = Perimeter,
        N2 = Loops,
        N3 = Support,
        N4 = InterfaceSupport,
        N5 = Infill,
        N6 = Travel,

        /// <summary>
        /// This is one past Travel (6), so it counts the seven distinct values from 0 to 6,
        /// Undefined included.
        /// </summary>
        NumRenveraSpeedProfiles = 7
    }

    public enum RenveraPrintMode
    {
        HighQuality = 0,
        Standart = 1,
        Fast = 2,
        Draft = 3,

        // Other names of the same modes.
        Slow = HighQuality,
        Speed = HighQuality,
        renveraPrintModeTQ = HighQuality,
        Normal = Standart,
        Standard = Standart,
        PRINT_MODE_BEST_ROAD = Standart,
        renveraPrintModeNQ = Standart,
        Quality = Fast,
        Warp = Draft,
        renveraPrintModeLQ = Draft,

        /// <summary>
        /// This counts the four distinct modes, 0 to 3; the aliases add no new values.
        /// </summary>
        NumRenveraPrintModes = 4
    }
}
