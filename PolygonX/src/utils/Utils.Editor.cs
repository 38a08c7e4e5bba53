using PolygonX.view.Presets.DataContracts;

namespace PolygonX.view.utils
{
    /// <summary>
    /// What the task editor reads of a task's settings type and of a preset made from a task.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The preset type of a task's ";POLYGON_USER_TYPE=" value, which the slicing panel writes
        /// as 0 Basic, 2 Extended, 1 Pro (older tasks: 1 Pro, else Basic).
        /// </summary>
        public static PresetType ToPresetType(int taskType)
        {
            switch (taskType)
            {
                case 1: return PresetType.Pro;
                case 2: return PresetType.Extended;
                default: return (PresetType)taskType;
            }
        }

        /// <summary>
        /// A task does not record its support choice and adhesion type: a preset made from it
        /// takes the base preset's.
        /// </summary>
        public static int BaseSupportTypeSelectionUnknown => BaseSupportTypeSelection;
        public static int BaseAdhesionTypeUnknown => BaseAdhesionType;
    }
}
