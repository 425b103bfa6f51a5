/*
 * Holds Commerce Cloud account and plan details for binding, and refreshes them from the
 * CommerceCloudUserInfo singleton. UpdateUi decides whether account details are shown and starts
 * AsyncAccountInfoUpdate, which runs UpdateAccountInformation on a thread-pool task. Setting Quota
 * or CreditsLeft recomputes PercentLeft and CreditsUsed through UsageChange. The constructor
 * subscribes to the singleton's credentials event and re-raises it as this class's own event;
 * Dispose removes that handler and cancels the latest token. The login and logout commands cast
 * their parameter to this view model and refresh visibility after their base Execute runs.
 */
using TeltaTro.Commands;
using TeltaTro.Controls.Properties;
using TeltaTro.MiPro.MiLiApiClient;
using TeltaTro.MiPro.MiLiApiClient.Views;
using TeltaTro.MiPro.Validation;
using TeltaTro.Types;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace GartaTix.Controls.ViewModels
{
    #region "CommerceCloudUserInformationViewModel.cs"

    /// <summary>
    /// This is a view model that holds user information and provides the logic
    /// to populate that information.
    /// </summary>
    public class CommerceCloudUserInformationViewModel : ModelValidation, IDisposable
    {
        /// <summary>
        /// Each view model creates one instance of each command. ViewModelReference returns this
        /// instance, which is the type both commands cast their parameter to.
        /// </summary>
        private readonly LogOutCommand _logOutCommand = new LogOutCommand();
        private readonly LoginCommand _logInCommand = new LoginCommand();

        /// <summary>
        /// Each AsyncAccountInfoUpdate call replaces this source, so Dispose cancels only the most
        /// recent one. The token goes only to Task.Run, so cancelling stops a task that has not
        /// started yet but does not interrupt an update already running.
        /// </summary>
        private CancellationTokenSource _cts;

        #region Properties

        private bool _showAccountInformation;
        public bool ShowAccountInformation
        {
            get
            {
                return _showAccountInformation;
            }
            set
            {
                if (_showAccountInformation != value)
                {
                    _showAccountInformation = value;
                    OnPropertyChanged("ShowAccountInformation");
                }
            }
        }

        private string _email;
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        private string _planTypeName;
        public string PlanTypeName
        {
            get
            {
                return _planTypeName;
            }
            set
            {
                if (_planTypeName != value)
                {
                    _planTypeName = value;
                    OnPropertyChanged("PlanTypeName");
                }
            }
        }

        private int _percentleft;
        public int PercentLeft
        {
            get
            {
                return _percentleft;
            }
            set
            {
                // The inequality test uses the raw value, so setting -5 while the field is already
                // 0 stores 0 again and still raises PropertyChanged.
                if (_percentleft != value)
                {
                    _percentleft = (value < 0) ? 0 : value;
                    OnPropertyChanged("PercentLeft");
                }
            }
        }

        private int _creditsLeft;
        public int CreditsLeft
        {
            get
            {
                return _creditsLeft;
            }
            set
            {
                if (_creditsLeft != value)
                {
                    _creditsLeft = value;
                    OnPropertyChanged("CreditsLeft");

                    // Keeps PercentLeft and CreditsUsed in step with every change to the remaining
                    // credits.
                    UsageChange();
                }
            }
        }

        private int _creditsUsed;
        public int CreditsUsed
        {
            get
            {
                return _creditsUsed;
            }
            set
            {
                if (_creditsUsed != value)
                {
                    _creditsUsed = (value < 0) ? 0 : value;
                    OnPropertyChanged("CreditsUsed");
                }
            }
        }

        private int _quota;
        public int Quota
        {
            get
            {
                return _quota;
            }
            set
            {
                if (_quota != value)
                {
                    _quota = value;
                    OnPropertyChanged("Quota");

                    // Also recomputes the derived usage fields, so they stay consistent whichever
                    // of Quota or CreditsLeft is assigned last.
                    UsageChange();
                }
            }
        }

        private string _monthlyMin;
        public string MonthlyMinimum
        {
            get
            {
                return _monthlyMin;
            }
            set
            {
                if (_monthlyMin != value)
                {
                    _monthlyMin = value;
                    OnPropertyChanged("MonthlyMinimum");
                }
            }
        }

        private string _monthlyMax;
        public string MonthlyMaximum
        {
            get
            {
                return _monthlyMax;
            }
            set
            {
                if (_monthlyMax != value)
                {
                    _monthlyMax = value;
                    OnPropertyChanged("MonthlyMaximum");
                }
            }
        }

        /// <summary>
        /// Example: Quota 500 and CreditsLeft 125 give 0.25, so PercentLeft is 25 and CreditsUsed
        /// is 375. With 1 of 3 left, 33.33 truncates to 33. With 600 of 500 left, PercentLeft is
        /// 120 and the CreditsUsed setter turns -100 into 0.
        /// </summary>
        void UsageChange()
        {
            // A zero or negative quota gives 0 percent instead of dividing by zero. CreditsUsed
            // then becomes -CreditsLeft, which its setter clamps to 0 when CreditsLeft is
            // positive.
            double percentLeft = Quota > 0 ? (double)CreditsLeft / (double)Quota : 0;

            PercentLeft = (int)(percentLeft * 100);

            CreditsUsed = Quota - CreditsLeft;
        }

        private string _nextQuotaStartDate;
        public string NextQuotaStartDate
        {
            get
            {
                return _nextQuotaStartDate;
            }
            set
            {
                if (_nextQuotaStartDate != value)
                {
                    _nextQuotaStartDate = value;
                    OnPropertyChanged("NextQuotaStartDate");
                }
            }
        }

        private string _subscriptionEndDate;
        public string SubscriptionEndDate
        {
            get
            {
                return _subscriptionEndDate;
            }
            set
            {
                if (_subscriptionEndDate != value)
                {
                    _subscriptionEndDate = value;
                    OnPropertyChanged("SubscriptionEndDate");
                }
            }
        }

        private string _userInfoErrorMessage;
        public string UserInfoErrorMessage
        {
            get
            {
                return _userInfoErrorMessage;
            }
            set
            {
                if (_userInfoErrorMessage != value)
                {
                    _userInfoErrorMessage = value;
                    OnPropertyChanged("UserInfoErrorMessage");
                }
            }
        }

        private Brush _errorMessageColor;
        public Brush ErrorMessageColor
        {
            get
            {
                return _errorMessageColor;
            }
            set
            {
                // A null assignment is ignored, so the brush cannot be cleared once set. Assigning
                // an equal brush raises no notification.
                if (value != null && !value.Equals(_errorMessageColor))
                {
                    _errorMessageColor = value;
                    OnPropertyChanged("ErrorMessageColor");
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Constructor
        /// Subscribes to the <see cref="CommerceCloudUserInfo_LiApiCredentialsChanged"/> event of <see cref="CommerceCloudUserInfo"/> 
        /// to ensure that the account information is always updated with the latest information.
        /// </summary>
        public CommerceCloudUserInformationViewModel()
        {
            // The singleton's event holds a delegate to this instance, so the instance stays
            // reachable until Dispose removes the handler.
            CommerceCloudUserInfo.Instance.LiApiCredentialsChanged += CommerceCloudUserInfo_LiApiCredentialsChanged;
        }

        /// <summary>
        /// Calls the method to update the account information on a task
        /// </summary>
        public async void AsyncAccountInfoUpdate()
        {
            _cts = new CancellationTokenSource();
            // Shows a progress message in blue before the work starts. UpdateAccountInformation
            // later clears it on success or replaces it with red error text.
            UserInfoErrorMessage = Resources.Ribbon_BackStageTab_LiApi_UserInfo_Update_Message;
            ErrorMessageColor = Brushes.CornflowerBlue;

            try
            {
                // UpdateAccountInformation catches every Exception itself, so only cancellation of
                // a task that has not started can surface here. Because the method is async void,
                // callers regain control at this await, before the update finishes.
                await Task.Run(() =>
                    {
                        UpdateAccountInformation();
                    }, _cts.Token);
            }
            catch (OperationCanceledException)
            {
                // The view model was disposed before the update started; nothing to show.
            }
        }

        /// <summary>
        /// Updates all the account information related to the user the first time they are logged in
        /// </summary>
        private void UpdateAccountInformation()
        {

            // Wrapping the whole refresh turns any failure into text for the user instead of
            // letting it escape the worker task.
            try
            {

                // When there is no instance, execution goes straight to clearing the progress
                // message.
                if (CommerceCloudUserInfo.Instance != null)
                {
                    Email = CommerceCloudUserInfo.Instance.Email;

                    // The handle is read on the UI thread because MainWindow is a dispatcher
                    // object. Invoke blocks the worker until the handle is assigned. The handle is
                    // zero if the main window has no native window yet.
                    IntPtr mainWindowHandle = IntPtr.Zero;

                    // Get the main window handle on the UI thread.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        mainWindowHandle = new WindowInteropHelper(Application.Current.MainWindow).Handle;
                    });

                    // The plan values below are read only after this call returns.
                    CommerceCloudUserInfo.UpdateSubscription(mainWindowHandle);

                    // With no plan, PlanTypeName becomes null, and the block below is skipped. The
                    // quota, credit and date fields then keep their values from any earlier
                    // update.
                    PlanTypeName = CommerceCloudUserInfo.Instance?.LiApiPlan?.Description;

                    if (CommerceCloudUserInfo.Instance.LiApiPlan != null)
                    {
                        // Quota is set before CreditsLeft, and each setter runs UsageChange. The
                        // first pass uses the old CreditsLeft, and the second gives the final,
                        // consistent values.
                        Quota = CommerceCloudUserInfo.Instance.LiApiPlan.CreditQuota;

                        // On a free plan the quota is shown as the monthly maximum and the minimum
                        // gets the not-applicable text. On a paid plan the quota is shown as the
                        // minimum and the maximum gets that text. Both use the same resource
                        // string.
                        if(CommerceCloudUserInfo.Instance.LiApiPlan.IsFreePlan)
                        {
                            MonthlyMinimum = Resources.Ribbon_BackstageTab_LiApi_MonthlyMin_NA_Text;
                            MonthlyMaximum = Quota.ToString(CultureInfo.CurrentUICulture);
                            CreditsLeft = CommerceCloudUserInfo.Instance.LiApiPlan.CreditsRemaining;

                        }
                        else
                        {
                            MonthlyMinimum = Quota.ToString(CultureInfo.CurrentUICulture);
                            MonthlyMaximum = Resources.Ribbon_BackstageTab_LiApi_MonthlyMin_NA_Text;
                            CreditsLeft = CommerceCloudUserInfo.Instance.LiApiPlan.CreditsRemaining;
                        }

                        NextQuotaStartDate = CommerceCloudUserInfo.Instance.LiApiPlan.NextQuotaPeriodStartDate;
                        SubscriptionEndDate = CommerceCloudUserInfo.Instance.LiApiPlan.SubscriptionEndDate;
                    }

                }

                // Runs after a successful refresh, and also when there is no instance.
                // ErrorMessageColor is left as set before the refresh.
                UserInfoErrorMessage="";

            }
            catch(LiApiException liApiException)
            {
                // The service exception's own message is shown. Any other exception falls through
                // to the generic resource text below.
                UserInfoErrorMessage = liApiException.Message;
                ErrorMessageColor = Brushes.Red;
            }
            catch (Exception)
            {
                UserInfoErrorMessage = Resources.Ribbon_BackstageTab_UpdateAccountError_Text;
                ErrorMessageColor = Brushes.Red;
            }
        }

        /// <summary>
        /// Reset the state of the user interface elements for CommerceCloud account information and comands.
        /// </summary>
        public void UpdateUi()
        {
            // Called when the state of the credentials changes (sign-in, sign-out)
            try
            {
                // AsyncAccountInfoUpdate returns at its first await, so ShowAccountInformation is
                // set before the account fields are filled. This catch covers only work that runs
                // before that await.
                if (HasCredentials)
                {
                    //populate the user account information fields
                    AsyncAccountInfoUpdate();
                    ShowAccountInformation = HasCredentials;
                }
                else
                {
                    ShowAccountInformation = false;
                }
            }
            catch
            {
                ShowAccountInformation = false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether we have credentials when the login state changes.
        /// </summary>
        public bool HasCredentials => CommerceCloudUserInfo.Instance.IsLoggedIn;

        /// <summary>
        /// Warns of a change in the Cloud Service login state.
        /// </summary>
        internal event EventHandler<LiApiCredentialsEventArgs> LiApiCredentialsChanged;

        /// <summary>
        /// Raises the event that warns of a change in the Cloud Service login state.
        /// </summary>
        /// <param name="eventType">The type of event.</param>
        internal void RaiseLiApiCredentialsChangedEvent(LiApiCredentialsEventArgs.LiApiEventType eventType)
        {
            // The email is read from the singleton when the event is raised. Nothing happens when
            // there are no subscribers.
            LiApiCredentialsChanged?.Invoke(this, new LiApiCredentialsEventArgs(CommerceCloudUserInfo.Instance.Email,
                                                                                    eventType));
        }

        /// <summary>
        /// Handles the <see cref="CommerceCloudUserInfo.LiApiCredentialsChanged"/> event of <see cref="CommerceCloudUserInfo"/>
        /// for the purpose of updating the account information whenever any system method triggers the event
        /// </summary>
        /// <param name="sender">The sender definition</param>
        /// <param name="e">The specific login/logout action and any associated data</param>
        private void CommerceCloudUserInfo_LiApiCredentialsChanged(object sender, DialogUse e)
        {
            // DialogUse.Login maps to LoggedIn, and every other DialogUse value maps to LoggedOut.
            RaiseLiApiCredentialsChangedEvent(e == DialogUse.Login
                ? LiApiCredentialsEventArgs.LiApiEventType.LoggedIn
                : LiApiCredentialsEventArgs.LiApiEventType.LoggedOut);
        }

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed = false;

        /// <summary>
        /// Implementation of Dispose pattern.
        /// </summary>
        public void Dispose(bool disposing)
        {
            // Repeated calls do nothing once a disposing call has completed.
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                // Free other state (managed objects).
                CommerceCloudUserInfo.Instance.LiApiCredentialsChanged -= CommerceCloudUserInfo_LiApiCredentialsChanged;

                //stop the task
                _cts?.Cancel();
                // The flag is set only when disposing is true. A Dispose(false) call leaves it
                // clear, so a later Dispose() still unsubscribes and cancels.
                _disposed = true;
            }
        }

        /// <summary>
        /// Gets the logout command
        /// </summary>
        public ICommand LogOutCommand
        {
            get { return _logOutCommand; }
        }

        /// <summary>
        /// Gets the login command
        /// </summary>
        public ICommand LogInCommand => _logInCommand;

        /// <summary>
        /// Gets a reference to the current instance of this CommerceCloudUserInformationViewModel class
        /// </summary>
        public CommerceCloudUserInformationViewModel ViewModelReference => this;
    }

    #endregion

    #region "LogOutCommand.cs"

    public class LogOutCommand : CommerceCloudLogout
    {
        public override void Execute(object parameter)
        {
            // The field keeps the last parameter after Execute returns and is overwritten on each
            // call. A parameter of another type leaves it null, so only the base logout runs.
            _viewModel = parameter as CommerceCloudUserInformationViewModel;

            // Invoke logout right away
            base.Execute(parameter);

            // The visibility is re-read from the singleton after the base logout, not simply set
            // to false.
            if (_viewModel != null)
            {
                // Update the visibility of the account options
                _viewModel.ShowAccountInformation = _viewModel.HasCredentials;
            }
        }

        private CommerceCloudUserInformationViewModel _viewModel;
    }

    #endregion

    #region "LoginCommand.cs"

    public class LoginCommand : OpenCommerceCloudDialog
    {
        public LoginCommand() : base(false)
        {

        }

        public override void Execute(object parameter)
        {
            // Stored before the base login runs, so UpdateUi can refresh the same view model
            // afterwards.
            _viewModel = parameter as CommerceCloudUserInformationViewModel;

            // Invoke login
            base.Execute(parameter);

            // After the base login, UpdateUi re-checks the credentials and starts the account
            // refresh. Nothing happens when the parameter was not this view model.
            _viewModel?.UpdateUi();
        }

        private CommerceCloudUserInformationViewModel _viewModel;
    }

    #endregion
}
