using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Xunit;
using StringTable = TeltaTro.Controls.Properties.Resources;

namespace TeltaTro.Controls.Tests
{
    public class ThemeCommandTextsTests
    {
        /// <summary>
        /// Each theme command is described under its property's name, and a routed UI command's text must not be
        /// null: every one needs its label in the string table. The names are read from the library's metadata,
        /// since the command types can't be loaded without WPF.
        /// </summary>
        [Fact]
        public void EveryThemeCommand_HasItsLabelInTheStringTable()
        {
            using var pe = new PEReader(File.OpenRead(typeof(StringTable).Assembly.Location));
            var metadata = pe.GetMetadataReader();
            var commands = metadata.TypeDefinitions.Select(metadata.GetTypeDefinition).Single(t => metadata.GetString(t.Name) == "ThemeCommands");
            var names = commands.GetProperties().Select(p => metadata.GetString(metadata.GetPropertyDefinition(p).Name)).ToList();

            Assert.NotEmpty(names);
            foreach (var name in names)
                Assert.False(string.IsNullOrEmpty(StringTable.ResourceManager.GetString($"Command_{name}_Label")), name);
        }
    }
}
