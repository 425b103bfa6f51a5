/*
 * Dialog that records which of four radio buttons the user picked, as a LayoutRedrawWindowTypes
 * value stored in SelectedView.
 */
using System.Windows;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.Core;

namespace TeltaTro.Controls
{
  /// <summary>
  /// Interaction logic for PreferredView.xaml
  /// </summary>
  public partial class PreferredView
  {
    public short SelectedView { get; private set; }

    public PreferredView(Window owner, string title)
    {
      InitializeComponent();

      WindowStartupLocation = WindowStartupLocation.CenterScreen;

      Title = title;
      Owner = owner;
    }

    private void OnOkClick(object sender, RoutedEventArgs e)
    {
      // The checks run in order and the last checked radio wins; if none is checked, SelectedView
      // keeps its previous value, which is 0 on a fresh dialog.
      if (NoViewRadio.IsChecked == true)
      {
        SelectedView = (short)LayoutRedrawWindowTypes.WindowNone;
      }
      if (BrowserRadio.IsChecked == true)
      {
        SelectedView = (short)LayoutRedrawWindowTypes.WindowBrowse;
      }
      if (NewMapperRadio.IsChecked == true)
      {
        SelectedView = (short)LayoutRedrawWindowTypes.WindowMap;
      }
      if (CurrentMapperRadio.IsChecked == true)
      {
        SelectedView = (short)LayoutRedrawWindowTypes.WindowMapCurrent;
      }
      // Setting DialogResult closes a dialog opened with ShowDialog and returns true to the
      // caller.
      DialogResult = true;
    }
  }
}
