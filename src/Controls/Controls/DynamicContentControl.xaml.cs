/*
 * Code-behind for a panel whose hyperlinks and clickable image open their targets in the default
 * browser. Hovering a getting-started area switches a flag on DynamicContentViewModel, but only
 * when that view model is the DataContext.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using TeltaTro.Controls.ViewModels;

namespace TeltaTro.Controls.Controls
{
  /// <summary>
  /// Interaction logic for DynamicContentControl.xaml
  /// </summary>
  public partial class DynamicContentControl : UserControl
  {
    public DynamicContentControl()
    {
      InitializeComponent();
    }

    private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
    {
      Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
      e.Handled = true;
    }

    /// <summary>
    /// Set only by a single-click press on the image, so a press with ClickCount 2 or more leaves
    /// it false and the release opens nothing.
    /// </summary>
    private bool _gotMouseDown;
    private void Li360Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      _gotMouseDown = e.ClickCount == 1;
    }

    private void Li360Image_MouseUp(object sender, MouseButtonEventArgs e)
    {
      var frameworkElement = sender as FrameworkElement;
      // Clearing the flag first means one press opens the link at most once.
      if (frameworkElement != null && _gotMouseDown)
      {
        _gotMouseDown = false;
        // The element's Tag must hold an absolute URI string, which is sent through the hyperlink
        // handler.
        Hyperlink_RequestNavigate(frameworkElement, new RequestNavigateEventArgs(new System.Uri(frameworkElement.Tag.ToString()), null));
      }
    }

    /// <summary>
    /// Entering shows the stories and leaving hides them; with any other DataContext, both handlers
    /// do nothing.
    /// </summary>
    private void GettingStarted_Enter(object sender, MouseEventArgs e)
    {
      var viewModel = DataContext as DynamicContentViewModel;
      if (viewModel != null)
      {
        viewModel.ShowGettingStartedStories = true;
      }
    }

    private void GettingStarted_Leave(object sender, MouseEventArgs e)
    {
      var viewModel = DataContext as DynamicContentViewModel;
      if (viewModel != null)
      {
        viewModel.ShowGettingStartedStories = false;
      }
    }
  }
}
