/*
 * Checks that WindowListSort orders WindowInfo items by rank, then by window id, and returns 0
 * when comparing a string with a WindowInfo.
 */
using System.Collections.Generic;
using System.Linq;
using TeltaTro.Types;
using Xunit;

namespace TeltaTro.Controls.Tests
{
    public class WindowListTests
    {
        private static WindowInfo Window(int id, int rank)
        {
            return new WindowInfo(id, "Window " + id, WindowType.Map) { _rank = rank };
        }

        [Fact]
        public void WindowListSort_OrdersByRankThenWindowId_AndLeavesOtherItemsEqual()
        {
            var windows = new List<object> { Window(7, 1), Window(3, 2), Window(9, 0), Window(2, 1) };

            windows.Sort(new WindowListSort().Compare);

            // Ranks 0, 1, 1, 2 put 9 first, then 2 before 7 by id, then 3.
            Assert.Equal(new[] { 9, 2, 7, 3 }, windows.Cast<WindowInfo>().Select(w => w.WindowId));
            Assert.Equal(0, new WindowListSort().Compare("a", Window(1, 0)));
        }
    }
}
