using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using TeltaTro.Commands;
using TeltaTro.Types;
using GartaTix.Controls.ViewModels;

namespace TeltaTro.Controls.Controls
{
  /// <summary>
  /// This class shows the the Li.Api account information in the welcome screen
  /// </summary>
  public partial class CommerceCloudUserInformationControl : UserControl
  {
    public CommerceCloudUserInformationControl()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Ui Update
    /// </summary>
    public void UpdateUI()
    {
      // Does nothing unless DataContext is a CommerceCloudUserInformationViewModel.
      var viewModel = DataContext as CommerceCloudUserInformationViewModel;
      viewModel?.UpdateUi();
    }

    /// <summary>
    /// Event Handler for Login, and LogOut
    /// </summary>
    public event EventHandler<LiApiCredentialsEventArgs> LiApiCredentialsChanged
    {
      // The handler is attached to whichever view model is the DataContext right now. If there is
      // none, the handler is dropped, and a later DataContext change does not move it.
      add
      {
        var viewModel = DataContext as CommerceCloudUserInformationViewModel;
        if (viewModel != null)
        {
          viewModel.LiApiCredentialsChanged += value;
        }
      }
      // Detaches only from the current DataContext, so it must run while the same view model is
      // still set.
      remove
      {
        var viewModel = DataContext as CommerceCloudUserInformationViewModel;
        if (viewModel != null)
        {
          viewModel.LiApiCredentialsChanged -= value;
        }
      }
    }


    private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
    {
      Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
      e.Handled = true;
    }

    /// <summary>
    /// Opens the Login Dialog
    /// </summary>
    private void OpenLiApiDialog_Click(object sender, RoutedEventArgs e)
    {
      // The Log In text also calls this handler from MouseDown, so every sender other than the
      // sign-up button opens the login dialog.
      if (sender == LiApiSignUpButton)
      {
        // Sign up dialog comes up if our user id is not setup.
        WebServicesCommands.OpenSignUpDialog.Execute(this);
      }
      else
      {
        WebServicesCommands.OpenLoginDialog.Execute(this);
      }

     (LiApiStackPanel.DataContext as CommerceCloudUserInformationViewModel)?.UpdateUi();
    }

    private void UpgradeAccountButton_Click(object sender, RoutedEventArgs e)
    {
      // UseShellExecute opens the URL in the default browser.
      Process.Start(new ProcessStartInfo(Properties.Resources.Ribbon_Backstage_LiApi_Upgrade_Url) { UseShellExecute = true });
      e.Handled = true;
    }
  }
}
