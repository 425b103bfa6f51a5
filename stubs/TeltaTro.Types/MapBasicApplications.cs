// Stand-in for the host program (GIS application): the MapBasic applications (tools) it runs.
using System.Collections.Generic;
using System.Windows.Controls;

namespace TeltaTro.Types
{
    public interface IMapBasicApplication
    {
        int Handle { get; }
        string Id { get; }
        string Name { get; }
        string Description { get; }
        string Path { get; }
        string MbxPath { get; }
        string ImageUri { get; }
        bool IsActive { get; }
        bool IsApplicationRegistered { get; }
        bool IsHelpSupported { get; }
        bool IsAboutSupported { get; }
        bool HasDefaultCommand { get; }
        string DefaultCommandText { get; }
        void DefaultCommand();
        void Help(object parameter);
        void About(object parameter);
    }

    /// <summary>
    /// A MapBasic application running in the host. Help, About and the default command are
    /// requests to the application, recorded in <see cref="MapBasicLog"/>.
    /// </summary>
    public class MapBasicApplication : IMapBasicApplication
    {
        /// <summary>
        /// Context menus of the running applications, by application handle.
        /// </summary>
        public static Dictionary<int, ContextMenu> MbxContextMenu { get; } = new Dictionary<int, ContextMenu>();

        public MapBasicApplication(int handle, string mbxPath)
        {
            Handle = handle;
            MbxPath = mbxPath;
            Name = System.IO.Path.GetFileNameWithoutExtension(mbxPath);
        }

        public int Handle { get; }
        public string Id { get; } = "-1";
        public string Name { get; }
        public string Description { get; set; }
        public string Path => MbxPath;
        public string MbxPath { get; }
        public string ImageUri { get; }
        public bool IsActive { get; } = true;
        public bool IsApplicationRegistered { get; }
        public bool IsHelpSupported { get; set; }
        public bool IsAboutSupported { get; set; }
        public bool HasDefaultCommand { get; set; }
        public string DefaultCommandText { get; set; }

        public void DefaultCommand()
        {
            MapBasicLog.Record($"default command of application \"{MbxPath}\"");
        }

        public void Help(object parameter)
        {
            MapBasicLog.Record($"help of application \"{MbxPath}\"");
        }

        public void About(object parameter)
        {
            MapBasicLog.Record($"about of application \"{MbxPath}\"");
        }
    }
}
