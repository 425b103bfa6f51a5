// Stand-in for the host program (GIS application): its usage logging. The stand-in records
// nothing.
using System;

namespace TeltaTro.MiPro.MiSense
{
    public static class UsageLogger
    {
        /// <summary>
        /// Whether the user takes part in usage logging.
        /// </summary>
        public static bool EventLoggingPreference { get; set; }

        public static void LogCommandEvent(string category, string command)
        {
        }

        [Obsolete("Use LogCommandEvent(category, command).")]
        public static void LogCommandEvent(string category, string command, object data)
        {
        }

        public static void LogDialogTimeEvent(string dialog, int seconds, bool canceled)
        {
        }
    }

    public static class UsageLoggingController
    {
        /// <summary>
        /// Whether taking part in usage logging is required.
        /// </summary>
        public static bool RequireParticipation => false;
    }
}
