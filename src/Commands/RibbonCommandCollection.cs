namespace TeltaTro.Commands
{
    using System.Collections.Generic;
    using System.Windows.Input;
    using TeltaTro.Controls;

    /// <summary>
    /// The ribbon's commands as the mini toolbar customization lists them: by ribbon group, by tab and
    /// by contextual tab. The host fills it as it builds its ribbon.
    /// </summary>
    public static class RibbonCommandCollection
    {
        /// <summary>
        /// Gets the commands of each ribbon group, by group name, with their items.
        /// </summary>
        public static Dictionary<string, Dictionary<ICommand, MiniToolBarItem>> GroupDictionary { get; } = new Dictionary<string, Dictionary<ICommand, MiniToolBarItem>>();

        /// <summary>
        /// Gets the items of each ribbon tab, by tab name.
        /// </summary>
        public static Dictionary<string, List<MiniToolBarItem>> TabItems { get; } = new Dictionary<string, List<MiniToolBarItem>>();

        /// <summary>
        /// Gets the items of each contextual ribbon tab, by tab name.
        /// </summary>
        public static Dictionary<string, List<MiniToolBarItem>> ContextualTabItems { get; } = new Dictionary<string, List<MiniToolBarItem>>();
    }
}
