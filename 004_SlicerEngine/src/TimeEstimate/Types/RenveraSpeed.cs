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
        
        /// <summary>
        /// Count sentinel that equals the number of members before it; must stay last so it keeps
        /// matching.
        /// </summary>
        NumRenveraSpeedProfiles = 7
    }

    public enum RenveraPrintMode
    {
        HighQuality = 0,
        Standart = 1,
        Fast = 2,
        Draft = 3,
        /// <summary>
        /// Count sentinel that equals the number of modes; keep it last when adding modes.
        /// </summary>
        NumRenveraPrintModes = 4
    }
}
