/*
 * Covers the welcome window's recent-files lists and last-session check, using a view model made
 * without running its constructor, and the figures derived from a cloud account's quota and
 * remaining credits. The recent-file entries are (path, file type as int) pairs that InitMruList
 * sorts into table, workspace and program lists. Each entry keeps its position in the full list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using GartaTix.Controls.ViewModels;
using TeltaTro.Controls.Models;
using TeltaTro.Controls.ViewModels;
using TeltaTro.MiPro.Interop;
using Xunit;

namespace TeltaTro.Controls.Tests
{
    public class StartScreenTests
    {
        /// <summary>
        /// InitMruList takes the file type as an int, so the enum is cast here.
        /// </summary>
        private static KeyValuePair<string, int> Mru(string path, FileType fileType)
        {
            return new KeyValuePair<string, int>(path, (int)fileType);
        }

        /// <summary>
        /// The constructor takes the main thread's Dispatcher, which can't load without WPF; the rest
        /// of the view model can, so it is made without the constructor.
        /// </summary>
        private static WelcomeWindowViewModel NewWelcomeViewModel()
        {
            // GetUninitializedObject runs no constructor and no field initializers, so every field
            // starts at its default value.
            return (WelcomeWindowViewModel)RuntimeHelpers.GetUninitializedObject(typeof(WelcomeWindowViewModel));
        }

        [Fact]
        public void MruLists_GroupTheRecentFilesByType_IndexIsThePlaceInTheWholeList_UnknownTypesAreDropped_NullListKeepsTheEntries()
        {
            var viewModel = NewWelcomeViewModel();

            viewModel.InitMruList(new[]
            {
                Mru("data/World.tab", FileType.TableAccess),
                Mru("data/Europe.wor", FileType.MapWorkspace),
                Mru("tools/Grid.mbx", FileType.Application)
            });

            // Name drops the folder and the extension ("data/World.tab" becomes "World"), while
            // Path keeps the path as given.
            Assert.Equal(new[] { "World" }, viewModel.MruTableList.Select(item => item.Name));
            Assert.Equal(new[] { "data/Europe.wor" }, viewModel.MruWorkspaceList.Select(item => item.Path));
            Assert.Equal(new[] { "Grid" }, viewModel.MruProgramList.Select(item => item.Name));
            Assert.False(viewModel.ShowMruLoadingText);

            viewModel.InitMruList(new[]
            {
                Mru("a.tab", FileType.TableAccess),
                new KeyValuePair<string, int>("b.xyz", 9),
                Mru("c.wor", FileType.MapWorkspace),
                Mru("d.tab", FileType.TableAccess)
            });
            viewModel.ShowMruLoadingText = true;
            // A null list keeps the lists from the call before and leaves the loading flag, set
            // just above, untouched.
            viewModel.InitMruList(null);

            Assert.Equal(new[] { 0, 3 }, viewModel.MruTableList.Select(item => item.Index));
            Assert.Equal(new[] { 2 }, viewModel.MruWorkspaceList.Select(item => item.Index));
            Assert.Empty(viewModel.MruProgramList);
            Assert.True(viewModel.ShowMruLoadingText);
        }

        [Fact]
        public void LastSession_OfferedOnlyWhileItsWorkspaceFileIsThere()
        {
            var path = Path.GetTempFileName();
            InteropUtility.LastSessionWorPath = path;
            try
            {
                var viewModel = NewWelcomeViewModel();
                // The file is checked again on every read, so deleting it makes the next read
                // false.
                Assert.True(viewModel.LastSessionWorExists);
                File.Delete(path);
                Assert.False(viewModel.LastSessionWorExists);
            }
            finally
            {
                // File.Delete does not throw for a file that is already gone, and the shared
                // static path is reset so other tests don't see it.
                File.Delete(path);
                InteropUtility.LastSessionWorPath = null;
            }
        }

        [Fact]
        public void AccountUsage_FromThePlansQuotaAndCreditsLeft()
        {
            // Set in the order the account update sets them: quota first.
            CommerceCloudUserInformationViewModel Usage(int quota, int creditsLeft) =>
                new CommerceCloudUserInformationViewModel { Quota = quota, CreditsLeft = creditsLeft };

            // With 125 of 500 credits left, PercentLeft is 125 × 100 / 500 = 25 and CreditsUsed is
            // 500 − 125 = 375.
            Assert.Equal(25, Usage(500, 125).PercentLeft);
            Assert.Equal(375, Usage(500, 125).CreditsUsed);
            // More credits left than the quota gives 0 used instead of −100. A negative balance
            // gives 0 percent, and a zero quota gives 0 rather than a division by zero.
            Assert.Equal(0, Usage(500, 600).CreditsUsed);
            Assert.Equal(0, Usage(500, -50).PercentLeft);
            Assert.Equal(0, Usage(0, 125).PercentLeft);
        }
    }
}
