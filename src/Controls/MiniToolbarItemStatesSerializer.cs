namespace TeltaTro.Controls
{
    using System.IO;
    using Constants;
    using System.Xml.Serialization;

    /// <summary>
    /// Provides the class definition for the MiniToolbarItemStates serialization operations
    /// </summary>
    public class MiniToolBarItemStatesSerializer
    {
        readonly string _filePath = string.Empty;

        /// <summary>
        /// MiniToolBarItemStatesSerializer constructor
        /// </summary>
        /// <param name="fileName">FileName for thee miniToobar item states data</param>
        public MiniToolBarItemStatesSerializer(string fileName)
        {
            // The file always lives in the application's local app data folder under the given
            // name.
            _filePath = Path.Combine(TeltaTroConstants.TeltaTroLocalAppDataFolder, fileName);
        }

        /// <summary>
        /// Saves the MiniToolBarItemStates to a local file
        /// </summary>
        /// <param name="states">MiniToolBarItemStates to be saved</param>
        /// <param name="customizationType">Mini toolbar customization type</param>
        public void Save(MiniToolBarItemStates states, MiniToolBarCustomizationType customizationType)
        {
            // The old file is removed first. StreamWriter does not create missing folders, so the
            // folder must already exist.
            Delete();

            var serializer = new XmlSerializer(typeof(MiniToolBarItemStates));
            using (TextWriter writer = new StreamWriter(_filePath))
            {
                serializer.Serialize(writer, states);
            }
        }
        
        /// <summary>
        /// Loads the MiniToolBarItemStates from a local file
        /// </summary>
        /// <returns>Returns the active MiniToolBarItemStates object</returns>
        public MiniToolBarItemStates Load()
        {
            // Returns null when the file is absent, and also when reading or deserializing throws;
            // the exception is swallowed.
            if (File.Exists(_filePath))
            {
                StreamReader reader = null;
                try
                {
                    var serializer = new XmlSerializer(typeof(MiniToolBarItemStates));
                    reader = new StreamReader(_filePath);
                    var states = (MiniToolBarItemStates)serializer.Deserialize(reader);
                    // Closed explicitly here and in the catch, since no using block disposes the
                    // reader.
                    reader.Close();

                    return states;
                }
                catch
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes the local MiniToolBarItemStates file
        /// </summary>
        public bool Delete()
        {
            // Returns false when there was no file to remove, true after deleting one.
            if (!File.Exists(_filePath))
                return false;

            File.Delete(_filePath);
            return true;
        }
    }
}
