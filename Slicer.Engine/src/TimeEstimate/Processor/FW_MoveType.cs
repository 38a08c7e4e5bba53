/*
 * Move kinds; numbering starts at 1, so a zero value matches no member.
 */
namespace Slicer.Engine.TimeEstimate.Processor
{
    public enum FW_MoveType
    {
        Unknown = 1,
        MoveXY,
        MoveXYE,
        MoveXYZE,
        MoveZ,
        MoveE,
        MoveE_RTR
    }
}
