namespace PolygonX.view.VelraNixCommon
{
    /// <summary>
    /// Type code of a PresetsValueItem, written after "|" in its text form ("[1,2]|5" is an int array).
    /// </summary>
    public enum PresetsValueItemType
    {
        itUndefined = 0,
        itString = 1,
        itBool = 2,
        itInteger = 3,
        itFloat = 4,
        itIntArray = 5
    }
}
