/*
 * Tests for saving, reading back and deleting mini toolbar customizations, and for the rules on
 * customization names in the view model. The fixture creates a temporary folder, and each test's
 * constructor points the shared app-data folder constant at it, so every file the serializers
 * write lands there. Dispose restores the previous folder after each test. Tests that write files
 * delete them again, because the serializer singleton outlives any single test.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using TeltaTro.Constants;
using Xunit;

namespace TeltaTro.Controls.Tests
{
    /// <summary>
    /// A temporary app-data folder for the customization files; the serializer singleton keeps the
    /// paths it was first built with, so every test of the class shares the folder.
    /// </summary>
    public sealed class AppDataFolderFixture : IDisposable
    {
        /// <summary>
        /// The "N" format gives the GUID as 32 hex digits without hyphens, so each run gets its own
        /// folder name; the folder is created when the fixture is constructed.
        /// </summary>
        public string Folder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MiniToolbarTests" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // A recursive delete removes any files the tests left behind.
            Directory.Delete(Folder, true);
        }
    }

    public class MiniToolbarTests : IClassFixture<AppDataFolderFixture>, IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so this captures the folder in
        /// use before the redirect below.
        /// </summary>
        private readonly string _originalFolder = TeltaTroConstants.TeltaTroLocalAppDataFolder;

        public MiniToolbarTests(AppDataFolderFixture fixture)
        {
            TeltaTroConstants.TeltaTroLocalAppDataFolder = fixture.Folder;
        }

        public void Dispose()
        {
            TeltaTroConstants.TeltaTroLocalAppDataFolder = _originalFolder;
        }

        private static MiniToolBarItemStates Items(params string[] names)
        {
            var states = new MiniToolBarItemStates();
            for (int i = 0; i < names.Length; i++)
            {
                states.Add(new MiniToolBarItemState(names[i], "Map", i % 2, names[i] + " label", "pack://application:,,,/icon.png"));
            }
            return states;
        }

        [Fact]
        public void AppliedLayout_IsSavedReadBackAndResetWithStateChanged()
        {
            var serializer = MiniToolbarCustomizationSerializer.Instance();
            var raised = new List<MiniToolBarCustomizationType>();
            // Records the customization type of each StateChanged event raised.
            serializer.StateChanged += (s, e) => raised.Add(e.MiniToolBarCustomizationType);
            var state = new MiniToolBarCustomizationState { CustomizationName = "Edit tools", FileName = MiniToolBarCustomizationState.GenerateFileName(MiniToolBarCustomizationType.Layout) };
            var states = new MiniToolBarCustomizationStates();
            states.Add(state);

            // The items go to the state's own file before the list of customizations is saved;
            // after both calls exactly one StateChanged event is expected.
            serializer.SaveMiniToolBarItemStates(MiniToolBarCustomizationType.Layout, state, Items("Pan", "Zoom"));
            serializer.Save(new MiniToolbarCustomizations { DefaultCustomization = "Edit tools", CustomizationStates = states }, MiniToolBarCustomizationType.Layout);

            Assert.Equal(new[] { MiniToolBarCustomizationType.Layout }, raised);
            Assert.True(MiniToolbarCustomizationSerializer.HasCustomization(MiniToolBarCustomizationType.Layout));
            Assert.Equal("Zoom", serializer.GetAppliedMiniToolBarItems(MiniToolBarCustomizationType.Layout)[1].Name);
            // The file is read with a plain XmlSerializer, so this checks the on-disk format
            // independently of the customization serializer.
            string file = Directory.GetFiles(TeltaTroConstants.TeltaTroLocalAppDataFolder, "MiniToolBar.LayoutState.*")[0];
            using (var reader = new StreamReader(file))
            {
                var saved = (MiniToolbarCustomizations)new XmlSerializer(typeof(MiniToolbarCustomizations)).Deserialize(reader);
                Assert.Equal(state.FileName, saved.CustomizationStates["Edit tools"].FileName);
            }
            // Loads the item file directly; Zoom is at index 1, so its row is 1 % 2 = 1.
            Assert.Equal(1, new MiniToolBarItemStatesSerializer(state.FileName).Load()[1].RowIndex);

            serializer.DeleteFile(MiniToolBarCustomizationType.Layout);
            // The two deletes together add only one event, as the next assertion shows.
            serializer.DeleteFile(MiniToolBarCustomizationType.Layout);

            Assert.Equal(new[] { MiniToolBarCustomizationType.Layout, MiniToolBarCustomizationType.Layout }, raised);
            Assert.False(MiniToolbarCustomizationSerializer.HasCustomization(MiniToolBarCustomizationType.Layout));
            // Once the customization is deleted, no applied items are returned.
            Assert.Null(serializer.GetAppliedMiniToolBarItems(MiniToolBarCustomizationType.Layout));
        }

        [Fact]
        public void AppliedItems_WithoutANamedLayout_AreTheSavedItems()
        {
            var serializer = MiniToolbarCustomizationSerializer.Instance();

            // No named customization states are given, so the applied items are expected to come
            // from MiniToolBarItems.
            serializer.Save(new MiniToolbarCustomizations { DefaultCustomization = "Default", MiniToolBarItems = Items("Select") }, MiniToolBarCustomizationType.Mapper, false);

            Assert.Equal("Select", serializer.GetAppliedMiniToolBarItems(MiniToolBarCustomizationType.Mapper)[0].Name);
            // Cleans up because the singleton and folder are shared by every test of the class.
            serializer.DeleteFile(MiniToolBarCustomizationType.Mapper);
        }

        [Fact]
        public void ItemStatesSerializer_RoundTripsAndDeletes_UnreadableFileLoadsNull()
        {
            var serializer = new MiniToolBarItemStatesSerializer("states.xml");

            serializer.Save(Items("Pan", "Zoom"), MiniToolBarCustomizationType.Mapper);
            MiniToolBarItemStates loaded = serializer.Load();

            Assert.Equal(2, loaded.Count);
            Assert.Equal("Zoom label", loaded[1].Label);
            // Delete returns true only when a file was there to remove.
            Assert.True(serializer.Delete());
            Assert.False(serializer.Delete());
            Assert.Null(serializer.Load());

            // Malformed XML must make Load return null rather than throw.
            File.WriteAllText(Path.Combine(TeltaTroConstants.TeltaTroLocalAppDataFolder, "states.xml"), "<broken");
            Assert.Null(serializer.Load());
            serializer.Delete();
        }

        /// <summary>
        /// The overrides are left empty, so the view model can be built without loading any items.
        /// </summary>
        private sealed class CustomizationViewModel : MiniToolBarCustomizationViewModel
        {
            protected override void GetDefaultMinToolbarItems() { }
            protected override void GetPresentMiniToolbarItems() { }
            protected override void GetMiniToolBarItemsFromCustomization(string fileName) { }
        }

        [Fact]
        public void CustomizationName_PaddedDuplicateOrEmptyAfterAClearedError_CannotBeAddedOrSaved()
        {
            var model = new CustomizationViewModel { SavedCustomizationsItemsSource = new ObservableCollection<MiniToolBarCustomizationState> { new MiniToolBarCustomizationState { CustomizationName = "Edit tools" } } };

            model.CustomizationName = "Draw tools";
            Assert.True(model.IsAddCustomizationEnabled);
            // Trimming and case are ignored, so " edit tools " counts as a duplicate of "Edit
            // tools".
            model.CustomizationName = " edit tools ";
            Assert.False(model.IsAddCustomizationEnabled);

            model.CustomizationName = string.Empty;
            model.CustomizationNameHasError = true;
            // Clearing the error flag must not enable adding or saving while the name is empty.
            model.CustomizationNameHasError = false;
            Assert.False(model.IsAddCustomizationEnabled);
            Assert.False(model.IsSaveCustomizationEnabled);
        }
    }
}
