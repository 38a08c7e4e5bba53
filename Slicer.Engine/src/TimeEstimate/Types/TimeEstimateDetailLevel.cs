/*
 * Ordered detail levels a time estimate result can report, Basic through FullDetails.
 */
namespace Slicer.Engine.TimeEstimate.Types
{
    public enum TimeEstimateDetailLevel
    {
        Basic,
        PCFLayers,
        FullDetails
    }
}
