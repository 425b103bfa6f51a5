namespace TeltaTro.Controls.Models
{
    /// <summary>
    /// One entry of the start screen's recent-file lists.
    /// </summary>
    public class MruItem
    {
        public MruItem(string name, string path, string tip, string imageUri, int index, string group, FileType fileType)
        {
            Name = name;
            Path = path;
            Tip = tip;
            ImageUri = imageUri;
            Index = index;
            Group = group;
            FileType = fileType;
        }

        public string Name { get; }
        public string Path { get; }
        public string Tip { get; }
        public string ImageUri { get; }
        /// <summary>
        /// The position in the host's combined list.
        /// </summary>
        public int Index { get; }
        public string Group { get; }
        public FileType FileType { get; }
    }
}
