/*
 * Extension that pairs a move block with a move type in a new FW_MotionParamStruct, setting only
 * those two members.
 */
using Slicer.Engine.Settings;
using static Slicer.Engine.TimeEstimate.Processor.Processor;

namespace Slicer.Engine.TimeEstimate.Processor
{
    public static class FW_MoveBlock_Extensions
    {
        /// <summary>
        /// Builds a new value on every call; nothing is cached.
        /// </summary>
        public static FW_MotionParamStruct GetMPS(this FW_MoveBlock block,
                                                  FW_MoveType move_type)
        {
            return new FW_MotionParamStruct { move_type = move_type,
                                              block = block };
        }
    }
}
