namespace TeltaTro.Controls
{
    /// <summary>
    /// Finds the mini toolbar of a customization type that the application shows.
    /// </summary>
    public abstract class MiniToolBarInstanceProvider
    {
        /// <summary>
        /// Returns the customizable mini toolbar of the given type, or null.
        /// </summary>
        public abstract ICustomizableMiniToolBar GetInstance(MiniToolBarCustomizationType miniToolBarCustomizationType, TeltaTro.Types.ITeltaTroApplication teltaTroApplication);
    }
}
