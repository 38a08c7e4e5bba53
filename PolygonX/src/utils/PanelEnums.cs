namespace PolygonX.view.utils
{
    /// <summary>
    /// What the preset box is doing: showing presets, taking a new name or a changed name.
    /// </summary>
    public enum EditingState
    {
        ReadOnly,
        Creating,
        Renaming
    }

    /// <summary>
    /// The four support interface layers, from the top of a support down.
    /// </summary>
    public enum SupportInterfaceBlock
    {
        Roof,
        UnderRoof,
        AboveBottom,
        Bottom
    }

    /// <summary>
    /// Keys of SlicingUtils.AdhezionTypesList.
    /// </summary>
    public enum AdhesionTypes
    {
        SKIRT = 0,
        BRIM = 1,
        RAFT = 2
    }
}
