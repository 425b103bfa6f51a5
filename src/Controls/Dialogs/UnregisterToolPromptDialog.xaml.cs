/*
 * A prompt whose OK and Cancel buttons set DialogResult true or false, then close it.
 */
using System.Windows;

namespace TeltaTro.Controls.Dialogs
{
  /// <summary>
  /// Interaction logic for UnregisterToolPromptDialog.xaml
  /// </summary>
  public partial class UnregisterToolPromptDialog 
  {
    public UnregisterToolPromptDialog()
    {
      // Set before InitializeComponent, so a Background given in the XAML would replace it.
      Background = SystemColors.ControlBrush;
      InitializeComponent();
    }

    private void btnClick_OK(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
      Close();
    }
    private void btnClick_Cancel(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
      Close();
    }
  }
}
