/*
 * Dialog for entering a window name, bound through DataContext = this; the rename button closes it
 * with true and cancel with false.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using TeltaTro.MiPro.Base;

namespace TeltaTro.Controls
{
  /// <summary>
  /// Interaction logic for RenameWindowDialog.xaml
  /// </summary>
  // ReSharper disable once InconsistentNaming
  internal partial class RenameWindowDialog : WpfWindow, INotifyPropertyChanged
  {
    private string _name="";

    public RenameWindowDialog()
    {
      InitializeComponent();
      DataContext = this;
    }

    public string WindowName
    {
      get { return _name; }
      // Also raises a change for NotEmpty so anything bound to it re-evaluates; for example, it
      // turns false when the name is only spaces.
      set { _name = value; OnPropertyChanged(); OnPropertyChanged(nameof(NotEmpty)); }
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    public bool NotEmpty => !string.IsNullOrWhiteSpace(WindowName);

    protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion INotifyPropertyChanged

    private void BtnRen_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
      Close();
    }

    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
      Close();
    }

    private void RenameWindowDialog_OnLoaded(object sender, RoutedEventArgs e)
    {
      // Focusing the box and selecting its existing text lets typing replace the whole name at
      // once.
      WinName.Focus();
      WinName.SelectAll();
    }
  }
}
