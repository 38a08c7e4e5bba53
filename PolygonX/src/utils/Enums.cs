namespace PolygonX.view.utils
{
    /// <summary>
    /// The three work modes of the main window (NavigationPanel's tabs).
    /// </summary>
    public enum NavigationMode
    {
        nmModel,
        nmTask,
        nmNet
    }

    /// <summary>
    /// Who shows progress on a NavigationPanel strip.
    /// </summary>
    public enum ProgressID
    {
        PLG_FILE_READ,
        PLG_FILE_WRITE,
        SLICER_WORK
    }

    /// <summary>
    /// NozzleSelector computes the other nozzle as 1 - state, so the first two stay 0 and 1.
    /// </summary>
    public enum NozzleSelectorState
    {
        nssFirst = 0,
        nssSecond = 1,
        nssMixed = 2
    }

    /// <summary>
    /// The infill density is cast to this type; -1 means off.
    /// </summary>
    public enum DraftStrengthSelectorState
    {
        NonSelected = -1,
        LeftSelected = 0,
        RightSelected = 1
    }

    public enum SwitchPos
    {
        spLeft = 0,
        spRight = 1
    }

    public enum ComplexButtonState
    {
        cbsFlatButton
    }

    /// <summary>
    /// A printer tile's licence activation state.
    /// </summary>
    public enum ActivateType
    {
        Inactive
    }
}
