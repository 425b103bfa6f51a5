// The host's state at start, as the host program would have it: a few tasks, a running and a recent
// tool, two document windows, an open table and connection, and the recent files and last-session
// workspace of the welcome window. The files it names are created in the host's folder.
using System;
using System.Collections.Generic;
using System.IO;
using TeltaTro.Application;
using TeltaTro.Constants;
using TeltaTro.Controls.Models;
using TeltaTro.MiPro;
using TeltaTro.MiPro.Interop;
using TeltaTro.Types;

namespace TeltaTro.Controls.Example
{
    internal static class HostState
    {
        private const string Workspace = "!Workspace\n!Version 1500\n!Charset WindowsLatin1\nOpen Table \"Roads.tab\" As Roads Interactive\nMap From Roads\n";

        /// <summary>
        /// Sets the host's state up; called once at start, before the panels are made.
        /// </summary>
        public static void Start(MiProApplication host)
        {
            var core = MICore.Instance.CoreController;
            var folder = Path.Combine(TeltaTroConstants.TeltaTroLocalAppDataFolder, "Example");
            Directory.CreateDirectory(folder);
            var table = Create(folder, "Roads.tab", "!table\n!version 300\n!charset WindowsLatin1\n\nDefinition Table\n  Type NATIVE Charset \"WindowsLatin1\"\n  Fields 2\n    Name Char (40) ;\n    Class Char (10) ;\n");
            var workspace = Create(folder, "Roads.wor", Workspace);
            var program = Create(folder, "Buffer.mbx", string.Empty);

            // Tasks: one still queued, two running for different times.
            var tasks = new[]
            {
                new TimedTask("Export roads", TimeSpan.FromSeconds(20)),
                new TimedTask("Geocode customers", TimeSpan.FromSeconds(90)),
                new TimedTask("Build road index", TimeSpan.FromSeconds(8))
            };
            TeltaTroTasks.InternalTaskCollection.AddRange(tasks);
            tasks[1].Start(null);
            tasks[2].Start(null);

            // Tools: one running, and one run before.
            core.RunningApplications.Add(new MapBasicApplication(1, Create(folder, "Ruler.mbx", string.Empty))
            {
                Description = "Measures distances on the map",
                HasDefaultCommand = true,
                DefaultCommandText = "Measure distance",
                IsHelpSupported = true,
                IsAboutSupported = true
            });
            core.RecentMbxList.Add(program);

            // Document windows, an open table and a database connection.
            host.Windows.Add(new WindowInfo(5, "Roads Map", WindowType.Map));
            host.Windows.Add(new WindowInfo(6, "Roads Legend", WindowType.LegendDesigner));
            core.TableColumns["Roads"] = new List<string> { "Name", "Class" };
            core.Connections.Add(new TeltaTroConnection("DSN=RoadsDB;UID=gis"));

            // The welcome window's recent files and last session.
            InteropUtility.MruList.Add(new KeyValuePair<string, int>(table, (int)FileType.TableAccess));
            InteropUtility.MruList.Add(new KeyValuePair<string, int>(workspace, (int)FileType.MapWorkspace));
            InteropUtility.MruList.Add(new KeyValuePair<string, int>(program, (int)FileType.Application));
            InteropUtility.LastSessionWorPath = Create(folder, "LastSession.wor", Workspace);
        }

        private static string Create(string folder, string name, string text)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
