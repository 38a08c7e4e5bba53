/*
 * Builds a per-feature table of speed, acceleration and jerk from the general settings, with this
 * one class as both the table and its entries. The public constructor walks the PathConfigFeature
 * values, maps each to a settings group name through SettingName and reads the three settings of
 * that group into a new entry. Get then hands back the stored entry itself. Features that share a
 * group, such as Inset1 and PerimeterGap, get equal values but separate entry objects, so changing
 * one entry leaves the other as it was.
 */
using System;
using System.Collections.Generic;

namespace Slicer.Engine.TimeEstimate.Types
{
    /// <summary>
    /// Speed (mm/s), acceleration (mm/s²) and jerk (mm/s) of one path feature, from the
    /// speed_*, acceleration_* and jerk_* settings; the instance made from the settings holds one
    /// entry per feature, which M1109 may change.
    /// </summary>
    public class PathFeatureConfig
    {
        public float Speed;
        public float Acceleration;
        public float Jerk;
        public bool SpeedScale;

        /// <summary>
        /// Set only by the public constructor. Entries made through the private constructor keep it
        /// null, so Get works only on the instance built from settings.
        /// </summary>
        private readonly Dictionary<PathConfigFeature, PathFeatureConfig> features;

        /// <summary>
        /// Used only for the entries, so outside code can only create a full table.
        /// </summary>
        private PathFeatureConfig()
        {
        }

        public PathFeatureConfig(GeneralSettings settings)
        {
            this.features = new Dictionary<PathConfigFeature, PathFeatureConfig>();
            foreach (PathConfigFeature feature in Enum.GetValues(typeof(PathConfigFeature)))
            {
                // NumPathConfigFeatures gets no entry, so Get with it throws KeyNotFoundException.
                if (feature == PathConfigFeature.NumPathConfigFeatures)
                {
                    continue;
                }
                var name = SettingName(feature);
                // Each value is read by name through GeneralSettings, which throws
                // KeyNotFoundException if a key is missing, so the constructor fails unless every
                // group has all three settings. Example: Inset1 maps to "wall_x" and reads
                // speed_wall_x, acceleration_wall_x and jerk_wall_x. Jerk is read with getVelocity
                // because it is given in mm/s.
                this.features[feature] = new PathFeatureConfig
                {
                    Speed = settings.getVelocity("speed_" + name),
                    Acceleration = settings.getAcceleration("acceleration_" + name),
                    Jerk = settings.getVelocity("jerk_" + name),
                };
            }
        }

        public PathFeatureConfig Get(PathConfigFeature feature)
        {
            // Returns the stored object, not a copy, so changes made to it are seen by every later
            // Get of that feature.
            return this.features[feature];
        }

        /// <summary>
        /// The setting name part of a feature's group.
        /// </summary>
        private static string SettingName(PathConfigFeature feature)
        {
            // Features not listed here fall through to "topbottom", including any value added to
            // the enum later.
            switch (feature)
            {
                case PathConfigFeature.Inset0:
                case PathConfigFeature.BridgeInset0:
                case PathConfigFeature.Inset0SeamCrossStart:
                case PathConfigFeature.Inset0SeamCrossFinish:
                    return "wall_0";
                case PathConfigFeature.Inset1:
                case PathConfigFeature.InsetX:
                case PathConfigFeature.BridgeInset1:
                case PathConfigFeature.BridgeInsetX:
                case PathConfigFeature.PerimeterGap:
                    return "wall_x";
                case PathConfigFeature.Infill:
                    return "infill";
                case PathConfigFeature.SupportInfill:
                case PathConfigFeature.RaftBase:
                    return "support_infill";
                case PathConfigFeature.SupportRoof:
                case PathConfigFeature.SupportBottom:
                case PathConfigFeature.SupportUnderRoof:
                case PathConfigFeature.SupportAboveBottom:
                case PathConfigFeature.RaftInterface:
                case PathConfigFeature.RaftSurface:
                    return "support_interface";
                case PathConfigFeature.ExtruderSkirtBrim:
                    return "skirt_brim";
                case PathConfigFeature.ExtruderPrimeTower:
                    return "prime_tower";
                case PathConfigFeature.ExtruderTravel:
                case PathConfigFeature.MoveRetraction:
                case PathConfigFeature.NoneType:
                    return "travel";
                default:
                    // skin, roofing, flooring, bridge skins, ironing
                    return "topbottom";
            }
        }
    }
}
