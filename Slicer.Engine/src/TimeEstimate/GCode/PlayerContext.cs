/*
 * Tracks machine state while replaying parsed G-code lines: tool, layer, feed speed, position,
 * active path feature and per-feature motion settings. ApplyLineCommand updates that state from
 * one LineCommand at a time, so lines must be applied in file order. Position is changed in place,
 * and a caller holding that object sees later moves unless setPosition installs a new one.
 * Commands that are not handled change only the stored Command.
 */
using Slicer.Engine.TimeEstimate.Types;
using Slicer.Engine.TimeEstimate.Processor;

namespace Slicer.Engine.TimeEstimate.GCode
{
    public class PlayerContext
    {
        public int Tool { get; private set; }

        public int Layer { get; private set; }

        /// <summary>
        /// Units per second, derived from F, which is per minute.
        /// </summary>
        public float Speed { get; private set; }

        public Position Position { get; private set; } = new Position();

        public PathConfigFeature Feature { get; private set; }

        public PathFeatureConfig PathFeature { get; private set; }

        public LineCommand Command { get; private set; }

        public PlayerContext(GeneralSettings settings)
        {
            this.PathFeature = new PathFeatureConfig(settings);
        }

        public void setPosition(Position newPos)
        {
            this.Position = newPos;
        }

        public void ApplyLineCommand(LineCommand cmd)
        {
            // Stored before the switch, so it always holds the last line applied, known or not.
            this.Command = cmd;
            switch (cmd.Command)
            {
                // T0 and T10 both select tool 0, and T1 and T11 select tool 1.
                case "T0":
                case "T10":
                    this.Tool = 0;
                    break;
                case "T1":
                case "T11":
                    this.Tool = 1;
                    break;

                case "G0":
                case "G1":
                case "G10":
                case "G11":
                    // Only axes present on the line move, so "G1 X10" keeps Y, Z and E. A bare
                    // axis letter copies NaN in.
                    if (cmd.X.HasValue)
                    {
                        this.Position.X = cmd.X.Value;
                    }
                    if (cmd.Y.HasValue)
                    {
                        this.Position.Y = cmd.Y.Value;
                    }
                    if (cmd.Z.HasValue)
                    {
                        this.Position.Z = cmd.Z.Value;
                    }
                    if (cmd.E.HasValue)
                    {
                        this.Position.E = cmd.E.Value;
                    }
                    if (cmd.F.HasValue)
                    {
                        // Converts per minute to per second, so F1800 gives a speed of 30.
                        this.Speed = cmd.F.Value / 60.0f;
                    }
                    break;

                case "G92":
                    // Only E is reset. X, Y and Z on a G92 line are ignored here.
                    if (cmd.E.HasValue)
                    {
                        this.Position.E = cmd.E.Value;
                    }
                    break;

                case "M532":
                    if (cmd.L.HasValue)
                    {
                        // The cast truncates, so L3.7 gives layer 3.
                        this.Layer = (int)cmd.L.Value;
                    }
                    break;

                case "M1105":
                    if (cmd.S.HasValue)
                    {
                        // The integer S becomes the active feature, and a bare "S" casts -1.
                        this.Feature = (PathConfigFeature)cmd.S.Value;
                    }
                    break;

                case "M1109":
                    // Writes to the config that PathFeature.Get returns for the feature in S, not
                    // to the active Feature. Only parameters present on the line change it.
                    PathConfigFeature Feature = (PathConfigFeature)cmd.S.Value;
                    PathFeatureConfig f = this.PathFeature.Get(Feature);

                    if (cmd.V.HasValue)
                    {
                        f.Speed = cmd.V.Value;
                    }
                    if (cmd.A.HasValue)
                    {
                        f.Acceleration = cmd.A.Value;
                    }
                    if (cmd.J.HasValue)
                    {
                        f.Jerk = cmd.J.Value;
                    }
                    if (cmd.I.HasValue)
                    {
                        // Turns scaling on only for a positive I. Zero, a negative value or a bare
                        // "I" (NaN) turns it off.
                        f.SpeedScale = cmd.I.Value > 0;
                    }
                    break;

                default:
                    break;
            }
        }
    }
}
