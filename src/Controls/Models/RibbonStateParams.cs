namespace TeltaTro.Controls.Models
{
    /// <summary>
    /// The saved ribbon state (GartaTix.RibbonState.&lt;language&gt;.xml) as far as the start screen
    /// reads it: the main window's position and size.
    /// </summary>
    public class RibbonStateParams
    {
        public RibbonStateParamsWindowStates RibbonStateParamsWindowStates { get; set; }
    }

    public class RibbonStateParamsWindowStates
    {
        public RibbonStateParamsWindowStatesArrayList ArrayList { get; set; }
    }

    public class RibbonStateParamsWindowStatesArrayList
    {
        /// <summary>
        /// Top, Left, Width and Height, in this order.
        /// </summary>
        public double[] Double { get; set; }
        public bool IsWindowMaximized { get; set; }
    }
}
