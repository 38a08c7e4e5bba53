/*
 * Enumerations for time estimation: printer types, path features, speed profiles and print modes.
 * Where a Num member ends an enum, its value equals the count of members before it.
 */
namespace Slicer.Engine.TimeEstimate.Types
{
    public enum PrinterTypeFromComment
    {
        /// <summary>
        /// Undefined is zero, so a default-initialized field reads as Undefined.
        /// </summary>
        Undefined = 0,
        Classic,        
        Des_X,
        Des_XL,
        Des_X_Pro,
        Des_XL_Pro,
        Des_S2_X,
        Des_S2_XL,
        Des_S2_X_Pro,
        Des_S2_XL_Pro
    }

    public enum PathConfigFeature
    {
        Inset0 = 0,
        Inset1,
        InsetX,
        BridgeInset0,
        BridgeInset1,
        BridgeInsetX,
        BridgeSkin1,
        BridgeSkin2,
        BridgeSkin3,
        Skin,
        Roofing,
        Infill,
        Ironing,
        PerimeterGap,
        RaftBase,
        RaftInterface,
        RaftSurface,
        ExtruderTravel,
        ExtruderSkirtBrim,
        ExtruderPrimeTower,
        SupportRoof,
        SupportInfill,
        SupportBottom,
        SupportUnderRoof,
        SupportAboveBottom,
        MoveRetraction,
        Flooring,
        Inset0SeamCrossStart,
        Inset0SeamCrossFinish,
        NoneType,
        /// <summary>
        /// Equals 30, since NoneType at 29 is counted as a feature.
        /// </summary>
        NumPathConfigFeatures
    }

    public enum SpeedProfile
    {
        Undefined = 0,
        Perimeter,
        Loops,
        Support,
        InterfaceSupport,
        Infill,
        Travel,
        NumRenveraSpeedProfiles
    }

    public enum PrintMode
    {
        HighQuality = 0,
        Standart,
        Fast,
        Draft,
        /// <summary>
        /// Equals 4: the four modes are numbered 0 to 3.
        /// </summary>
        NumRenveraPrintModes
    }
}
