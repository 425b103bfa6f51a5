/*
 * Code-behind for a resource bar that shows a version message and exposes commands for help,
 * technical support and suggestions. Each help command formats a "run menu command" string from a
 * fixed id and awaits MapBasicCommandUtilities.Do. The utilities object comes from the constructor
 * or the setter, or is created on the current dispatcher.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.MiPro.Controls;

namespace TeltaTro.Controls.Controls
{
  /// <summary>
  /// Interaction logic for ResourceBarControl.xaml
  /// </summary>
  public partial class ResourceBarControl : UserControl
  {
    /// <summary>
    /// Ids inserted into "run menu command {0}"; technical support gives "run menu command 1208".
    /// </summary>
    private const int MenuCommandHelpTechnicalSupport = 1208;
    private const int MenuCommandHelpContents = 1202;
    private const int MenuCommandHelpEnhancementRequests = 1219;

    private MapBasicCommandUtilities _mbCommandUtilities;
    private ICommand _techSupportCommand;
    private ICommand _helpCommand;
    private ICommand _suggestionsCommand;
    /// <summary>
    /// Static, so every instance shares one SystemInfoCommands, created on first read of
    /// SysInfoCommand.
    /// </summary>
    private static SystemInfoCommands _sysInfoCommand;
    public ResourceBarControl() : this(null)
    {

    }
    public ResourceBarControl(MapBasicCommandUtilities mbCommandUtilities)
    {
      InitializeComponent();

      // The parameterless constructor passes null, so a utilities object bound to the calling
      // thread's dispatcher is made here.
      _mbCommandUtilities = mbCommandUtilities ?? new MapBasicCommandUtilities(Dispatcher.CurrentDispatcher);
    }


    /// <summary>
    /// Gets and sets the update string.
    /// </summary>
    /// <value>The update string.</value>
    public string UpdateString
    {
      get
      {
        // Built on each read from the resource format string and the core controller's version
        // text, so it follows the running version.
        return string.Format(Properties.Resources.WelcomeWindow_ResourceBar_VersionMessage_Text,
             MICore.Instance.CoreController.GetVersionDisplayString());
      }
    }

    public MapBasicCommandUtilities MbCommandUtilities
    {
      // Write-only; it replaces the utilities used by commands that run after it is set.
      set { _mbCommandUtilities = value; }
    }

    private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
    {
      Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
      e.Handled = true;
    }

    public ICommand TechSupportCommand
    {
      get
      {
        // Created on first read and cached, so every binding receives the same RelayCommand.
        return _techSupportCommand ?? (_techSupportCommand = new RelayCommand(OpenTechSupport));
      }
    }

    private async void OpenTechSupport(object o)
    {
      var menuCommand = string.Format(@"run menu command {0}", MenuCommandHelpTechnicalSupport);
      // The command runs through the utilities object held at execution time, not the one held
      // when the command was created.
      await _mbCommandUtilities.Do(true, false, menuCommand);
    }

    public ICommand HelpCommand
    {
      get
      {
        return _helpCommand ?? (_helpCommand = new RelayCommand(OpenHelp));
      }
    }

    private async void OpenHelp(object o)
    {
      var menuCommand = string.Format(@"run menu command {0}", MenuCommandHelpContents);
      await _mbCommandUtilities.Do(true, false, menuCommand);
    }

    public ICommand SuggestionCommand
    {
      get
      {
        return _suggestionsCommand ?? (_suggestionsCommand = new RelayCommand(OpenSuggestion));
      }
    }

    private async void OpenSuggestion(object o)
    {
      var menuCommand = string.Format(@"run menu command {0}", MenuCommandHelpEnhancementRequests);
      await _mbCommandUtilities.Do(true, false, menuCommand);
    }

    /// <summary>
    /// Lazily created and not guarded by a lock.
    /// </summary>
    public static SystemInfoCommands SysInfoCommand => _sysInfoCommand ?? (_sysInfoCommand = new SystemInfoCommands());
  }
}
