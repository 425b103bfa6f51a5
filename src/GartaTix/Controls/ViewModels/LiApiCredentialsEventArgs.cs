using System;

namespace GartaTix.Controls.ViewModels
{
    /// <summary>
    /// Tells who logged in to or out of the cloud service.
    /// </summary>
    public class LiApiCredentialsEventArgs : EventArgs
    {
        public enum LiApiEventType
        {
            LoggedIn,
            LoggedOut
        }

        public LiApiCredentialsEventArgs(string email, LiApiEventType eventType)
        {
            Email = email;
            EventType = eventType;
        }

        public string Email { get; }
        public LiApiEventType EventType { get; }
    }
}
