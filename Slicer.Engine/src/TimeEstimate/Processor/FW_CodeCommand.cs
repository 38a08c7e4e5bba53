/*
 * Names the command kinds G0, G1, G10, G11 and LayerNumber.
 */
namespace Slicer.Engine.TimeEstimate.Processor
{
    
    public enum FW_CodeCommand
    {
        G0,
        G1,
        G10,
        G11,
        LayerNumber,
    }
}
