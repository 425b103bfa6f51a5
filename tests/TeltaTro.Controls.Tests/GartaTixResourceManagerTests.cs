using System.IO;
using System.Runtime.CompilerServices;
using TeltaTro.Types;
using Xunit;
using StringTable = TeltaTro.Controls.Properties.Resources;

namespace TeltaTro.Controls.Tests
{
    public class GartaTixResourceManagerTests
    {
        private static readonly string Manifest = Path.Combine(Path.GetTempPath(), "TeltaTro.Controls.Tests.Commands.xml");

        /// <summary>
        /// The manifest is read once per process, by the resource manager's static constructor, so it is put in
        /// place when the test assembly loads, before any test can touch the string table. It overrides only
        /// the NewMapWindow command's label and gesture.
        /// </summary>
        [ModuleInitializer]
        internal static void WriteManifest()
        {
            File.WriteAllText(Manifest,
                "<ArrayOfGartaTixCommand>" +
                "<GartaTixCommand Name=\"NewMapWindow\" MenuId=\"602\"><DisplayText>Open a Map</DisplayText><KeyGesture /></GartaTixCommand>" +
                "</ArrayOfGartaTixCommand>");
            TeltaTroInternal.DynamicResourceFile = Manifest;
        }

        [Fact]
        public void Manifest_OverridesTheTable_BlankGestureGivesNull_OtherNamesComeFromTheTable()
        {
            Assert.Equal("Open a Map", StringTable.Command_NewMapWindow_Label);
            Assert.Null(StringTable.Command_NewMapWindow_KeyGesture);
            Assert.Equal("New Map Window", StringTable.Command_NewMapWindow_ToolTip_Text);
        }
    }
}
