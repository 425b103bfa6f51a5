// Stand-in for the host program (GIS application): its cloud account (sign-in) client. The user
// is never logged in: there is no account, plan or key of any kind.
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace TeltaTro.MiPro.MiLiApiClient
{
    public enum DialogUse
    {
        Login
    }

    public class LiApiException : Exception
    {
        public LiApiException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The plan of a logged-in user.
    /// </summary>
    public class LiApiPlan
    {
        public string Description { get; }
        public bool IsFreePlan { get; }
        public int CreditQuota { get; }
        public int CreditsRemaining { get; }
        public string NextQuotaPeriodStartDate { get; }
        public string SubscriptionEndDate { get; }
    }

    /// <summary>
    /// The cloud account of the user: never logged in.
    /// </summary>
    public class CommerceCloudUserInfo
    {
        public static CommerceCloudUserInfo Instance { get; } = new CommerceCloudUserInfo();

        /// <summary>
        /// Raised when the user logs in or out, which never happens in the stand-in.
        /// </summary>
        public event EventHandler<DialogUse> LiApiCredentialsChanged
        {
            add { }
            remove { }
        }

        public bool IsLoggedIn => false;

        public string Email => null;

        public LiApiPlan LiApiPlan => null;

        /// <summary>
        /// Fails: nobody is logged in.
        /// </summary>
        public static void UpdateSubscription(IntPtr owner)
        {
            throw new LiApiException("Not logged in.");
        }
    }
}

namespace TeltaTro.MiPro.MiLiApiClient.Views
{
    /// <summary>
    /// Logs the user out; nobody is logged in, so nothing changes.
    /// </summary>
    public class CommerceCloudLogout : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public virtual void Execute(object parameter)
        {
        }
    }

    /// <summary>
    /// Would open the sign-in dialog; the stand-in has no sign-in, so the user stays logged out.
    /// </summary>
    public class OpenCommerceCloudDialog : ICommand
    {
        public OpenCommerceCloudDialog(bool signUp)
        {
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public virtual void Execute(object parameter)
        {
        }
    }
}

namespace TeltaTro.MiPro.Validation
{
    /// <summary>
    /// Base of the host's view models.
    /// </summary>
    public class ModelValidation : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
