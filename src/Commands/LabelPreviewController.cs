namespace TeltaTro.Commands
{
    /// <summary>
    /// Whether label style changes are previewed live on the map while the user moves over the
    /// choices of a list or palette. On by default; the host's preview on/off command switches it.
    /// </summary>
    public class LabelPreviewController
    {
        public static LabelPreviewController Instance { get; } = new LabelPreviewController();

        public bool IsPreviewOn { get; set; } = true;
    }
}
