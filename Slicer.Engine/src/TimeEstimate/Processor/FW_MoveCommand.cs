/*
 * Command kinds named after G-codes, plus a Layer marker, numbered from zero.
 */
namespace Slicer.Engine.TimeEstimate.Processor
{
    public enum FW_MoveCommand
    {
        G0 = 0,
        G1,
        G10,
        G11,
        Layer
    }
}
