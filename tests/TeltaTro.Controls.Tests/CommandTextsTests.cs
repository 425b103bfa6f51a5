using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Xunit;
using StringTable = TeltaTro.Controls.Properties.Resources;

namespace TeltaTro.Controls.Tests
{
    public class CommandTextsTests
    {
        /// <summary>
        /// The spatial commands that the string table describes under another name.
        /// </summary>
        private static readonly Dictionary<string, string> TextNames = new Dictionary<string, string>
        {
            ["InsertSymbol"] = "InsertPoint", ["InsertRoundedRectangle"] = "InsertRoundRectangle", ["SymbolStyle"] = "PointStyle"
        };

        /// <summary>
        /// Each command of the set is described under its property's name, or the name above, and a routed UI
        /// command's text must not be null: every one needs its label in the string table. The names are read
        /// from the library's metadata, since the command types can't be loaded without WPF.
        /// </summary>
        [Theory]
        [InlineData("ThemeCommands")]
        [InlineData("ToolCommands")]
        [InlineData("SpatialCommands")]
        public void EveryCommandOfTheSet_HasItsLabelInTheStringTable(string set)
        {
            using var pe = new PEReader(File.OpenRead(typeof(StringTable).Assembly.Location));
            var metadata = pe.GetMetadataReader();
            var commands = metadata.TypeDefinitions.Select(metadata.GetTypeDefinition).Single(t => metadata.GetString(t.Name) == set);
            var names = commands.GetProperties().Select(p => metadata.GetString(metadata.GetPropertyDefinition(p).Name)).ToList();

            Assert.NotEmpty(names);
            foreach (var name in names)
                Assert.False(string.IsNullOrEmpty(StringTable.ResourceManager.GetString($"Command_{TextNames.GetValueOrDefault(name, name)}_Label")), name);
        }
    }
}
