using System;
using System.Collections.Generic;
using System.Linq;
using Slicer.Engine.TimeEstimate.Types;

namespace Slicer.Engine.TimeEstimate.Processor
{
    /// <summary>
    /// The state of one estimate (one speed configuration): look-ahead buffer, motor step
    /// positions, machine limits and the accumulated result.
    /// </summary>
    public class EstimateTimeContext
    {
        public LinkedList<FW_MotionParamStruct> CachedMotions = new LinkedList<FW_MotionParamStruct>();

        public bool GCodeLockMove;
        public bool ZHopState;
        public bool RetractState;
        public bool vase_mode;

        public TimeEstimateResult result = new TimeEstimateResult();

        public PathConfigFeature featureType;
        public int extruder;
        public int layer_number;
        public int extruder_count;
        public int tool_change_count;

        public Position Position = new Position();

        public PrinterTypeFromComment printerType;

        public float SPM_XY, SPM_Z, SPM_E;

        public float CFG_MOTION_LINEAR, CFG_MOTION_LINEAR_SD, CFG_MOTION_VCOS_MAX;

        /// <summary>
        /// Acceleration of non-printing XY moves: the machine acceleration.
        /// </summary>
        public float CFG_MOTION_ACC => acceleration;

        public float CFG_BED_SERVICE_V0, CFG_BED_SERVICE_VK, CFG_BED_SERVICE_VLIN, CFG_BED_SERVICE_AACC;

        public float CFG_EXTRUDER_MAX_SPEED;
        public float GCODE_EXTRUDER_MIN_SPEED;

        public int Extruder_ExtruderPositionAgcode;
        public int Extruder_ExtruderPositionBgcode;
        public List<int> Extruder_ExtruderPositionEgcode;
        public int Bed_BedPositionZgcode;

        public float max_xy_jerk, max_z_jerk, max_e_jerk;
        public float acceleration;

        public float cumulative_time_ms;
        public float cumulative_t_total;

        public List<ToolSpeedConfig> toolSpeedProfiles = new List<ToolSpeedConfig>();

        /// <summary>
        /// machine_comment_0 holds the printer's task-file tag (";POLYGON_X_PRO" and so on).
        /// </summary>
        private static readonly Dictionary<string, PrinterTypeFromComment> printerTypes = new Dictionary<string, PrinterTypeFromComment>
        {
            { ";POLYGON_DESIGNER_CL", PrinterTypeFromComment.Classic },
            { ";POLYGON_X", PrinterTypeFromComment.Des_X },
            { ";POLYGON_XL", PrinterTypeFromComment.Des_XL },
            { ";POLYGON_X_PRO", PrinterTypeFromComment.Des_X_Pro },
            { ";POLYGON_XL_PRO", PrinterTypeFromComment.Des_XL_Pro },
            { ";POLYGON_S2_X", PrinterTypeFromComment.Des_S2_X },
            { ";POLYGON_S2_XL", PrinterTypeFromComment.Des_S2_XL },
            { ";POLYGON_S2_X_PRO", PrinterTypeFromComment.Des_S2_X_Pro },
            { ";POLYGON_S2_XL_PRO", PrinterTypeFromComment.Des_S2_XL_Pro },
        };

        /// <summary>
        /// Maps the machine comment to the printer type (Undefined when unknown). The motion
        /// constants are the same for every type (see Processor).
        /// </summary>
        public void InitCFG(string machineComment)
        {
            printerTypes.TryGetValue(machineComment?.Trim() ?? string.Empty, out this.printerType);

            SPM_XY = Processor.SPM_XY;
            SPM_Z = Processor.SPM_Z;
            SPM_E = Processor.SPM_E;
            CFG_MOTION_LINEAR = Processor.MOTION_LINEAR;
            CFG_MOTION_LINEAR_SD = Processor.MOTION_LINEAR_SD;
            CFG_MOTION_VCOS_MAX = Processor.MOTION_VCOS_MAX;
            CFG_BED_SERVICE_V0 = Processor.BED_SERVICE_V0;
            CFG_BED_SERVICE_VK = Processor.BED_SERVICE_VK;
            CFG_BED_SERVICE_VLIN = Processor.BED_SERVICE_VLIN;
            CFG_BED_SERVICE_AACC = Processor.BED_SERVICE_AACC;
            CFG_EXTRUDER_MAX_SPEED = Processor.EXTRUDER_MAX_SPEED;
            GCODE_EXTRUDER_MIN_SPEED = Processor.GCODE_EXTRUDER_MIN_SPEED;
        }

        /// <summary>
        /// Keeps a copy: the estimate's position moves on its own.
        /// </summary>
        public void setPosition(Position position)
        {
            this.Position = position.Clone();
        }

        /// <summary>
        /// One speed table per tool. RenveraSpeedProfile and SpeedProfile number the profiles
        /// alike.
        /// </summary>
        public void setToolSpeedProfiles(List<Dictionary<RenveraSpeedProfile, float>> profiles)
        {
            this.toolSpeedProfiles = profiles.Select(tool =>
            {
                var config = new ToolSpeedConfig();
                foreach (var pair in tool)
                {
                    config[(SpeedProfile)pair.Key] = pair.Value;
                }
                return config;
            }).ToList();
        }
    }
}
