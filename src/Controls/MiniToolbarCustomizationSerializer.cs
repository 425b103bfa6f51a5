/*
 * Stores mapper and layout mini toolbar customizations as XML files in the local app data folder,
 * one file per type and UI culture, through a lazily created single instance. The constructor sets
 * both paths from the current UI culture and loads both files at once. The loaded objects stay
 * cached in fields that Save replaces and Delete clears, and StateChanged tells listeners to read
 * them again. Per-customization item states live in a separate cache keyed by file name and are
 * read and written through MiniToolBarItemStatesSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using TeltaTro.Constants;
using TeltaTro.Controls.Properties;

namespace TeltaTro.Controls
{     
     public class MiniToolbarCustomizationSerializer
    {
        /// <summary>
        /// The paths are fixed at construction. A later UI culture change keeps using files named
        /// for the culture in effect when Instance was first called.
        /// </summary>
        private readonly string _mapperfilePath;
        private readonly string _layoutfilePath;

        private static MiniToolbarCustomizationSerializer _instance;
        /// <summary>
        /// This field is null when no file existed or the file failed to deserialize, and the
        /// Has... properties report exactly that.
        /// </summary>
        private MiniToolbarCustomizations _mapperminiToolBarCustomizations;
        private MiniToolbarCustomizations _layoutminiToolBarCustomizations;

        public event EventHandler<MiniToolBarEventArgs> StateChanged;

        /// <summary>
        /// Cache of item states keyed by customization file name. SaveMiniToolBarItemStates fills
        /// it directly, and GetMiniToolBarSelections fills it on demand.
        /// </summary>
        private Dictionary<string, MiniToolBarItemStates> _miniToolBarItemStates = new Dictionary<string, MiniToolBarItemStates>();

        private MiniToolbarCustomizationSerializer()
        {
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            // For UI culture en-US this gives MiniToolBar.MapperState.en-US.xml, so each culture
            // keeps its own saved customizations.
            string miniToolBarFileName = "MiniToolBar.MapperState." + uiCulture.Name + ".xml";
            string layoutMiniToolBarFileName = "MiniToolBar.LayoutState." + uiCulture.Name + ".xml";

            _mapperfilePath = Path.Combine(TeltaTroConstants.TeltaTroLocalAppDataFolder, miniToolBarFileName);
            _layoutfilePath = Path.Combine(TeltaTroConstants.TeltaTroLocalAppDataFolder, layoutMiniToolBarFileName);

            // Load reads the path fields, so both paths must be assigned before these calls.
            _mapperminiToolBarCustomizations = Load(MiniToolBarCustomizationType.Mapper);
            _layoutminiToolBarCustomizations = Load(MiniToolBarCustomizationType.Layout);
        }

        protected static readonly string SystemDefaultCustomizationName = Properties.Resources.MinitoolbarCustomization_DefaultCustomization_Label;
        
        public MiniToolbarCustomizations MapperMiniToolBarCustomizations
        {
            get { return _mapperminiToolBarCustomizations; }
        }

        public MiniToolbarCustomizations LayoutMiniToolBarCustomizations
        {
            get { return _layoutminiToolBarCustomizations; }
        }

        public bool HasMapperMiniToolBarItems
        {
            get
            {
                return _mapperminiToolBarCustomizations != null;
            }
        }

        public bool HasLayoutMiniToolBarItems
        {
            get
            {
                return _layoutminiToolBarCustomizations != null;
            }
        }

        /// <summary>
        /// The first call creates the instance, which also reads both files from disk. Later calls
        /// return the same object.
        /// </summary>
        public static MiniToolbarCustomizationSerializer Instance()
        {
            return _instance ?? (_instance = new MiniToolbarCustomizationSerializer());
        }

        /// <summary>
        /// Because it is static, calling it constructs the instance if needed. It is true while a
        /// file for that type has been loaded or saved and not deleted since.
        /// </summary>
        public static bool HasCustomization(MiniToolBarCustomizationType customizationType)
        {
            return customizationType == MiniToolBarCustomizationType.Mapper ?
                HasMapperCustomizations
                : HasLayoutCustomizations;
        }

        public MiniToolbarCustomizations GetCustomizations(MiniToolBarCustomizationType customizationType)
        {
            return customizationType == MiniToolBarCustomizationType.Mapper
                ? MapperMiniToolBarCustomizations
                : LayoutMiniToolBarCustomizations;
        }

        public static bool HasMapperCustomizations
        {
            get
            {
                return Instance().HasMapperMiniToolBarItems;
            }
        }

        public static bool HasLayoutCustomizations
        {
            get
            {
                return Instance().HasLayoutMiniToolBarItems;
            }
        }

        /// <summary>
        /// Compares the recorded default customization name with the localized built-in default
        /// label. It reads DefaultCustomization directly, so customizations for the type are
        /// expected to exist.
        /// </summary>
        public bool IsSystemDefaultCustomizedApplied(MiniToolBarCustomizationType customizationType)
        {
            var miniToolBarCustomizations = customizationType == MiniToolBarCustomizationType.Mapper ? MapperMiniToolBarCustomizations : LayoutMiniToolBarCustomizations;
            return miniToolBarCustomizations.DefaultCustomization == SystemDefaultCustomizationName;
        }

        /// <summary>
        /// Saves the specified Mapper Minitoolbar State.
        /// </summary>
        /// <param name="states">The minitoolbar states.</param>
        /// <param name="customizationType">Type of minitoolbar customization being saved.</param>
        /// <param name="raiseNotification">if set to <c>true</c> notification to save the customized minitoolbar are raised.</param>
        public void Save(MiniToolbarCustomizations states, MiniToolBarCustomizationType customizationType, bool raiseNotification = true)
        {
            // Removing the old file also clears the cached field. The field is reassigned below
            // only after serialization returns.
            Delete(customizationType);

            var serializer = new XmlSerializer(typeof(MiniToolbarCustomizations));
            // StreamWriter creates the file anew, and the using block closes it before the cache
            // is updated.
            using (TextWriter writer = new StreamWriter(customizationType == MiniToolBarCustomizationType.Mapper ? _mapperfilePath : _layoutfilePath))
            {
                serializer.Serialize(writer, states);
            }

            switch (customizationType)
            {
                case MiniToolBarCustomizationType.Mapper:
                    _mapperminiToolBarCustomizations = states;
                    break;
                case MiniToolBarCustomizationType.Layout:
                    _layoutminiToolBarCustomizations = states;
                    break;
            }
            
            // Pass false to update the file and the cache without notifying StateChanged
            // listeners.
            if (raiseNotification)
            {
                RaiseStateChanged(customizationType);
            }
        }
        
        /// <summary>
        /// Save MiniToolbarItem states so that it could be restored later on after Mapper/Layout is Closed and Mbx/Workspace is reopened.
        /// </summary>
        /// <param name="customizationType">Type of the customization control.</param>
        /// <param name="customizationState">MiniToolbar customization state.</param>
        /// <param name="miniToolBarItemStates">MiniToolBarItem states.</param>
        public void SaveMiniToolBarItemStates(MiniToolBarCustomizationType customizationType,MiniToolBarCustomizationState customizationState, MiniToolBarItemStates miniToolBarItemStates)
        {
            // The cache is updated before the disk write, so it already holds the new states even
            // if the write throws.
            _miniToolBarItemStates[customizationState.FileName] = miniToolBarItemStates;

            MiniToolBarItemStatesSerializer miniToolBarItemStatesSerializer = new MiniToolBarItemStatesSerializer(customizationState.FileName);
            miniToolBarItemStatesSerializer.Save(miniToolBarItemStates, customizationType);
        }

        public void DeleteMiniToolBarItemState(string fileName)
        {
            MiniToolBarItemStatesSerializer miniToolBarItemStatesSerializer = new MiniToolBarItemStatesSerializer(fileName);
            // The cache entry is removed only when the serializer reports that it deleted a file.
            if (miniToolBarItemStatesSerializer.Delete() && _miniToolBarItemStates.ContainsKey(fileName))
            {
                _miniToolBarItemStates.Remove(fileName);
            }
        }

        /// <summary>
        /// Cached states win. Otherwise the states are loaded through that file's serializer, and
        /// only non-null results are cached, so a missing file is tried again on every call.
        /// </summary>
        public MiniToolBarItemStates GetMiniToolBarSelections(string fileName)
        {
            MiniToolBarItemStates miniToolBarItemStates = null;
            if (_miniToolBarItemStates.ContainsKey(fileName))
            {
                miniToolBarItemStates = _miniToolBarItemStates[fileName];
            }
            else
            {
                var serializer = new MiniToolBarItemStatesSerializer(fileName);
                miniToolBarItemStates = serializer.Load();
                if(miniToolBarItemStates != null)
                {
                    _miniToolBarItemStates[fileName] = miniToolBarItemStates;
                }
            }
            return miniToolBarItemStates;
        }

        /// <summary>
        /// Gets the item states the toolbar of the given type shows: those of the saved layout
        /// recorded as default, else the saved items; null when nothing is saved.
        /// </summary>
        /// <param name="customizationType">Type of the customization control.</param>
        public MiniToolBarItemStates GetAppliedMiniToolBarItems(MiniToolBarCustomizationType customizationType)
        {
            MiniToolbarCustomizations customizations = GetCustomizations(customizationType);
            // The null-conditional indexer makes defaultState null when there are no
            // customizations or no CustomizationStates, which sends the method to the fallback.
            MiniToolBarCustomizationState defaultState = customizations?.CustomizationStates?[customizations.DefaultCustomization];
            return defaultState != null ? GetMiniToolBarSelections(defaultState.FileName) : customizations?.MiniToolBarItems;
        }


        /// <summary>
        /// Returns null when the file is absent or when opening or deserializing throws. The
        /// exception is swallowed and the reader is closed.
        /// </summary>
        private MiniToolbarCustomizations Load(MiniToolBarCustomizationType customizationType)
        {
            StreamReader reader = null;
            try
            {
                var sourceToRead = customizationType == MiniToolBarCustomizationType.Mapper ? _mapperfilePath : _layoutfilePath;
                if(File.Exists(sourceToRead))
                {
                    var serializer = new XmlSerializer(typeof(MiniToolbarCustomizations));
                    reader = new StreamReader(sourceToRead);
                    MiniToolbarCustomizations states = (MiniToolbarCustomizations)serializer.Deserialize(reader);
                    reader.Close();
                    return states;
                }
            }
            catch (Exception)
            {
                if(reader != null)
                {
                    reader.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes the specified customization file.
        /// </summary>
        /// <param name="customizationType">Type of the customization control.</param>
        public void DeleteFile(MiniToolBarCustomizationType customizationType)
        {
            // Listeners are notified only when a file existed and was removed.
            if ( Delete(customizationType))
            {
                RaiseStateChanged(customizationType);
            }
        }

        public void RaiseStateChanged(MiniToolBarCustomizationType customizationType)
        {
            // The event is raised on the calling thread, and handlers receive the type whose
            // customizations changed.
            StateChanged?.Invoke(this, new MiniToolBarEventArgs(customizationType));
        }

        private bool Delete(MiniToolBarCustomizationType customizationType)
        {
            // Returns false without touching the cache when no file exists. Otherwise it deletes
            // the file and clears the matching cached customizations.
            var sourceToDelete = customizationType == MiniToolBarCustomizationType.Mapper ? _mapperfilePath : _layoutfilePath;
            if (!File.Exists(sourceToDelete))
            {
                return false;
            }

            File.Delete(sourceToDelete);
            if (customizationType == MiniToolBarCustomizationType.Mapper)
            {
                _mapperminiToolBarCustomizations = null;
            }
            else
            {
                _layoutminiToolBarCustomizations = null;
            }
            return true;
        }
    }

    /// <summary>
    /// Root type that Save writes and Load reads through XmlSerializer, which needs the public
    /// parameterless constructor and settable properties.
    /// </summary>
    public class MiniToolbarCustomizations
    {
        public MiniToolbarCustomizations()
        {
        }

        /// <summary>
        /// Name of the customization chosen as default. GetAppliedMiniToolBarItems uses it as the
        /// key into CustomizationStates, and IsSystemDefaultCustomizedApplied compares it with the
        /// built-in default label.
        /// </summary>
        public string DefaultCustomization { get; set; }

        public MiniToolBarCustomizationStates CustomizationStates { get; set; }

        public MiniToolBarItemStates MiniToolBarItems { get; set; }
    }
}
