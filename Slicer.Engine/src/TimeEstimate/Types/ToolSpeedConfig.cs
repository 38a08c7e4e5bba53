/*
 * Maps each SpeedProfile to a float speed. The list collects these configs and records a result
 * detail level, which is Basic unless a constructor argument sets another.
 */
using System.Collections.Generic;

namespace Slicer.Engine.TimeEstimate.Types
{
    public class ToolSpeedConfig : Dictionary<SpeedProfile, float>
    {
    }
    public class ToolSpeedConfigList : List<ToolSpeedConfig>
    {
        public TimeEstimateDetailLevel ResultDetailLevel { get; set; }
        public ToolSpeedConfigList() : this(TimeEstimateDetailLevel.Basic)
        {

        }
        public ToolSpeedConfigList(TimeEstimateDetailLevel level) : base()
        {
            ResultDetailLevel = level;
        }
    }
}
