/*
 * Chooses the speed profile that scales a feature's moves. Its grouping follows
 * PathFeatureConfig.SettingName, except that skirt/brim and prime tower share the Loops profile
 * with the inner walls, and plain Infill shares the Infill profile with the top/bottom kinds.
 */
namespace Slicer.Engine.TimeEstimate.Types
{
    public static class PrintFeatureConverter
    {
        /// <summary>
        /// The speed profile whose configured speed scales a feature's moves.
        /// </summary>
        public static SpeedProfile toRenveraMichaSpeedProfile(PathConfigFeature feature)
        {
            switch (feature)
            {
                case PathConfigFeature.Inset0:
                case PathConfigFeature.BridgeInset0:
                case PathConfigFeature.Inset0SeamCrossStart:
                case PathConfigFeature.Inset0SeamCrossFinish:
                    return SpeedProfile.Perimeter;
                case PathConfigFeature.Inset1:
                case PathConfigFeature.InsetX:
                case PathConfigFeature.BridgeInset1:
                case PathConfigFeature.BridgeInsetX:
                case PathConfigFeature.PerimeterGap:
                case PathConfigFeature.ExtruderSkirtBrim:
                case PathConfigFeature.ExtruderPrimeTower:
                    return SpeedProfile.Loops;
                case PathConfigFeature.SupportInfill:
                case PathConfigFeature.RaftBase:
                    return SpeedProfile.Support;
                case PathConfigFeature.SupportRoof:
                case PathConfigFeature.SupportBottom:
                case PathConfigFeature.SupportUnderRoof:
                case PathConfigFeature.SupportAboveBottom:
                case PathConfigFeature.RaftInterface:
                case PathConfigFeature.RaftSurface:
                    return SpeedProfile.InterfaceSupport;
                case PathConfigFeature.ExtruderTravel:
                case PathConfigFeature.MoveRetraction:
                case PathConfigFeature.NoneType:
                    return SpeedProfile.Travel;
                // Reached by Infill and by every feature not listed above, including enum values
                // added later, so an unmapped feature is scaled as infill.
                default:
                    // infill, skin, roofing, flooring, bridge skins, ironing
                    return SpeedProfile.Infill;
            }
        }
    }
}
