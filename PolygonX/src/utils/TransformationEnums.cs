namespace PolygonX.view.utils
{
    /// <summary>
    /// The axis a transformation panel works on, which the 3D view highlights (Main.Transformation).
    /// </summary>
    public enum TransformationAxis
    {
        None,
        XAxis,
        YAxis,
        ZAxis,
        AllAxis
    }

    /// <summary>
    /// What the model list or the 3D view asks the main window to open.
    /// </summary>
    public enum TransformationRequestType
    {
        Scale,
        Rotation,
        Copy,
        Mirror,
        ZOffset,
        FlatRotate
    }
}
