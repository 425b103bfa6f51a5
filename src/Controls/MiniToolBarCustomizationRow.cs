namespace TeltaTro.Controls
{
    /// <summary>
    /// The rows of a mini toolbar; the value is the row's index in the customization tree and in the
    /// saved item states.
    /// </summary>
    public enum MiniToolBarCustomizationRow
    {
        FirstRow = 0,
        SecondRow = 1
    }
}
