namespace PolygonX.view.VelraNixCommon
{
    /// <summary>
    /// The type code after the '|' of a stored value; SliceStart writes "|5" for int arrays.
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
