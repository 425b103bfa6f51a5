using System;
using System.Collections.Generic;

namespace TeltaTro.Controls
{
    public enum ButtonId
    {
        Start = 0,
        Pause = 1,
        Cancel = 2,
        Remove = 3
    }

    public enum FontStyleType
    {
        /// <summary>
        /// Each value is a single distinct bit, so values can be combined with bitwise OR. The
        /// values are not contiguous, and Halo, AllCaps and FontColor sit above Italic and
        /// UnderLined.
        /// </summary>
        FontFamily = 0x000200,
        FontSize = 0x000400,
        Bold = 0x000800,
        Halo = 0x010000,
        Italic = 0x001000,
        UnderLined = 0x002000,
        AllCaps = 0x020000,
        FontColor = 0x080000
    }
    /// <summary>
    /// Implementations own disposable resources, so callers must dispose a toolbar when finished
    /// with it.
    /// </summary>
    public interface ICustomizableMiniToolBar : IDisposable
    {
        List<MiniToolBarItem> GetCoreControls();
        List<MiniToolBarItem> GetAllControls();

        void RemoveAllNonFixedControls();

        /// <summary>
        /// Each inner list is one group of elements added together.
        /// </summary>
        void AddNewControls(
            List<List<System.Windows.UIElement>> controls);

        List<List<System.Windows.UIElement>> GetControlsPresentInCustomizationFile(MiniToolBarItemStates miniToolBarItemStates);
    }

    public enum MiniToolBarCustomizationType
    {
        Mapper = 0,
        Layout = 1
    }

    /// <summary>
    /// Internal, unlike the other enums here, so it is not visible outside this assembly.
    /// </summary>
    enum SearchMode
    {
        Instant = 0,
        Delayed = 1
    }

    public enum SortColumn
    {
        /// <summary>
        /// Name of the task or process  
        /// </summary>
        TaskName = 0,
        /// <summary>
        /// Time at which the task started
        /// </summary>
        StartTime = 1,
        /// <summary>
        /// Time at which task ended
        /// </summary>
        EndTime = 2,
        /// <summary>
        /// Elapsed time  of task
        /// </summary>
        TimeElapsed = 3,
        /// <summary>
        /// Status of task i.e. InProgress,Completed,Canceled,Paused.
        /// </summary>
        CurrentStatus = 4
    }
}
