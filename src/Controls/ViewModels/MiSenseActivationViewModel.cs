using TeltaTro.MiPro.MiSense;

namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// The launch window's usage-data opt-in: starts from the host's usage-logging preference and
    /// writes the choice back on SaveActivationValue.
    /// </summary>
    public class MiSenseActivationViewModel
    {
        public bool IsActivated { get; set; } = UsageLogger.EventLoggingPreference;

        /// <summary>
        /// Bound to the check box's IsEnabled: when participation is required it cannot be cleared.
        /// </summary>
        public bool CanChangeActivation => !UsageLoggingController.RequireParticipation;

        public void SaveActivationValue()
        {
            UsageLogger.EventLoggingPreference = IsActivated;
        }
    }
}
