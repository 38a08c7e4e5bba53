using System;
using Slicer.Engine.TimeEstimate.GCode;
using Slicer.Engine.TimeEstimate.Types;

namespace Slicer.Engine.TimeEstimate.Processor
{
    /// <summary>
    /// One move from the estimate's last position to the G-code's current position, with the
    /// feature's speed limits.
    /// </summary>
    public class FW_MoveBlock
    {
        public FW_MoveCommand command;
        public Position pos_start;
        public Position pos_end;
        /// <summary>
        /// Absolute per-axis distances, all ≥ 0.
        /// </summary>
        public Position absDelta;
        public float cfg_jerk;
        public float cfg_acc;
        /// <summary>
        /// mm/s: the last F of the G-code, or the feature's speed while there was none.
        /// </summary>
        public float speed;
        public int extruder;
        public PathConfigFeature featureType;

        /// <summary>
        /// A G0 counts as travel; other moves belong to the current feature. Acceleration and jerk
        /// are the feature's, capped by the machine limits.
        /// </summary>
        public static FW_MoveBlock Create(FW_MoveCommand command, PlayerContext gContext, EstimateTimeContext eContext)
        {
            var block = new FW_MoveBlock
            {
                command = command,
                pos_start = eContext.Position.Clone(),
                pos_end = gContext.Position.Clone(),
                extruder = eContext.extruder,
                featureType = command == FW_MoveCommand.G0 ? PathConfigFeature.ExtruderTravel : eContext.featureType,
            };
            block.absDelta = new Position
            {
                X = Math.Abs(block.pos_end.X - block.pos_start.X),
                Y = Math.Abs(block.pos_end.Y - block.pos_start.Y),
                Z = Math.Abs(block.pos_end.Z - block.pos_start.Z),
                E = Math.Abs(block.pos_end.E - block.pos_start.E),
            };
            var feature = gContext.PathFeature.Get(block.featureType);
            block.speed = gContext.Speed > 0 ? gContext.Speed : feature.Speed;
            block.cfg_acc = Math.Min(feature.Acceleration, eContext.acceleration);
            block.cfg_jerk = Math.Min(feature.Jerk, eContext.max_xy_jerk);
            return block;
        }
    }
}
