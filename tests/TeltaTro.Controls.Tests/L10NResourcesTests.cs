/*
 * Checks L10N.Resources against resource tables embedded in this test assembly under the prefix
 * "App". A prefix with or without a trailing dot reaches the same default table, App.Strings. It
 * also covers argument formatting, stream resources and the errors for bad arguments, missing
 * names and wrong resource types.
 */
using System;
using System.IO;
using System.Reflection;
using TeltaTro.Engine;
using Xunit;

namespace TeltaTro.Controls.Tests
{
    public class L10NResourcesTests
    {
        /// <summary>
        /// The expected values such as "Hello" and "Roads" come from the resources embedded in this
        /// assembly.
        /// </summary>
        private static readonly Assembly Data = typeof(L10NResourcesTests).Assembly;

        [Fact]
        public void GetString_ReadsAndFormatsFromThePrefixedTable()
        {
            var resources = new L10N.Resources(Data, "App");

            Assert.Equal("Hello", resources.GetString("Greeting"));
            // The "Count" entry holds a format string, and 2 and 5 fill its placeholders.
            Assert.Equal("2 of 5 layers", resources.GetString("Count", 2, 5));
        }

        [Fact]
        public void TablePrefix_WithOrWithoutTrailingDot_NamesTheSameTable()
        {
            Assert.Equal("Hello", new L10N.Resources(Data, "App.").GetString("Greeting"));
            // GetString without a table name reads the "Strings" table, so naming "Strings" gives
            // the same text.
            Assert.Equal("Hello", new L10N.Resources(Data, "App").GetTableString("Strings", "Greeting"));
            // The check of an empty prefix happens in the constructor, before any lookup.
            Assert.Throws<ArgumentException>(() => new L10N.Resources(Data, ""));
        }

        [Fact]
        public void MissingName_ThrowsResourceNotFoundWithTableAndAssembly()
        {
            var resources = new L10N.Resources(Data, "App");

            var error = Assert.Throws<ResourceNotFoundException>(() => resources.GetString("Nope"));
            Assert.Equal("Cannot find resource Nope in table App.Strings within assembly TeltaTro.Controls.Tests.", error.Message);
            // An empty name is rejected as an argument error, not reported as a missing resource.
            Assert.Throws<ArgumentNullException>(() => resources.GetString(""));
        }

        [Fact]
        public void GetFile_ReturnsAStreamResourceForReading()
        {
            using (var reader = new StreamReader(new L10N.Resources(Data, "App").GetFile("Legend")))
            {
                Assert.Equal("Roads", reader.ReadLine());
            }
        }

        [Fact]
        public void ResourceOfAnotherType_ThrowsTypeMismatch()
        {
            var resources = new L10N.Resources(Data, "App");

            // "Readme" is stored as a string, so GetFile, which wants a Stream, refuses it.
            var error = Assert.Throws<ResourceTypeMismatchException>(() => resources.GetFile("Readme"));
            Assert.Equal("Resource Readme is type System.String; expected type System.IO.Stream.", error.Message);
        }
    }
}
