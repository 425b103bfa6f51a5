/*
 * Checks how CommandIdEnumExtensions.GetTypeForIntId turns a bare integer command id into an enum
 * member. When two command enums share an id, the enum searched first wins, and an id that no enum
 * holds gives null.
 */
using TeltaTro.Commands;
using Xunit;

namespace TeltaTro.Controls.Tests
{
    public class CommandIdTests
    {
        [Fact]
        public void GetTypeForIntId_FirstEnumInItsOrderWins_UnknownIdGivesNull()
        {
            // 401 is both ApplicationCommandID.Import and TableCommandID.Import; 817 is both
            // WindowCommandID.ThreeDWindow and MapCommandID.Create3Dmap.
            Assert.Equal(ApplicationCommandID.Import, CommandIdEnumExtensions.GetTypeForIntId(401));
            Assert.Equal(WindowCommandID.ThreeDWindow, CommandIdEnumExtensions.GetTypeForIntId(817));
            Assert.Equal(PreferenceCommandID.ExplorerPreferences, CommandIdEnumExtensions.GetTypeForIntId(227));
            Assert.Equal(WindowListCommandID.RenameSelectedWindow, CommandIdEnumExtensions.GetTypeForIntId(3005));
            // 4242 is expected to be a member of none of the command enums searched, so the lookup
            // finds nothing.
            Assert.Null(CommandIdEnumExtensions.GetTypeForIntId(4242));
        }
    }
}
