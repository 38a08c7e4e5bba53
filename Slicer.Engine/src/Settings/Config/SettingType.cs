/*
 * Kinds of setting value; the @ prefix lets C# keywords serve as member names.
 */
namespace Slicer.Engine.Settings.Config
{
    public enum SettingType
    {
        @bool,
        category,
        @enum,
        extruder,
        @float,
        @int,
        intArray,
        optional_extruder,
        polygon,
        polygons,
        str
    }
}
