using System;

namespace TeltaTro.Controls.Windows
{
    /// <summary>
    /// Carries a MapBasic command and how it should be processed.
    /// </summary>
    public class MapBasicCommandEventArgs : EventArgs
    {
        /// <summary>
        /// All three properties start as null or false until set.
        /// </summary>
        public string MapBasicCommand { get; set; }

        public bool EchoCommand { get; set; }

        public bool ReportErrors { get; set; }
    }
}
