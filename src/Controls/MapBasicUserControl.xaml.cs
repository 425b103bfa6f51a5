/*
 * Hosts a Syncfusion EditControl as an interactive MapBasic window: selected text or the current
 * line is run on Enter, and output from posted commands is appended to the editor. The editor text
 * is bound two-way to Text, so appends and typing both meet in _text. The constructor wires key
 * and command bindings and the syntax language. Loaded then applies preferences once, and SetFont
 * restyles the editor later.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MapBasic;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.Controllers;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.MiSense;
using TeltaTro.MiPro.Preferences;
using TeltaTro.Types;
using Syncfusion.Windows.Edit;

namespace TeltaTro.Controls
{
  /// <summary>
  /// Interaction logic for MapBasicUserControl.xaml
  /// </summary>
  internal partial class MapBasicUserControl : UserControl, IMapBasicView, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// While null, focus messages are not sent to the core and posted command output is dropped.
    /// </summary>
    public IWindowInfo WindowInfo { get; internal set; }

    public IMapBasicController Controller { get; set; }

    public string Text
    {
      get { return _text; }
      set
      {
        _text = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// When true, plain Enter with no selection runs the current line and Ctrl+Enter inserts a
    /// newline; when false, the two are swapped.
    /// </summary>
    private bool _useOldKeyBehavior;

    /// <summary>
    /// Stays null if building the language in the constructor throws; SetFont checks for that.
    /// </summary>
    private MapBasicLanguage _lng;

    private bool _loaded;

    private string _text;

    public MapBasicUserControl()
    {
      // Need to install these InputBindings on the application-wide CommandManager, otherwise
      // they do not seem to be processed. The problem with this approach is that Syncfusion.Edit
      // still handles the canonical Find, Replace, Go To shortcut keys even though we wish it does
      // not. This code does effectively override these however. 
      CommandManager.RegisterClassInputBinding(typeof(EditControl), new InputBinding(System.Windows.Input.ApplicationCommands.NotACommand, new KeyGesture(Key.F, ModifierKeys.Control)));
      // Class input bindings apply to every EditControl in the application, and each new instance
      // of this control registers them again.
      CommandManager.RegisterClassInputBinding(typeof(EditControl), new InputBinding(System.Windows.Input.ApplicationCommands.NotACommand, new KeyGesture(Key.H, ModifierKeys.Control)));
      CommandManager.RegisterClassInputBinding(typeof(EditControl), new InputBinding(System.Windows.Input.ApplicationCommands.NotACommand, new KeyGesture(Key.O, ModifierKeys.Control)));

      InitializeComponent();

      // Add correct bindings to this controls editor panel
      MapBasicEditControl.CommandBindings.AddRange(GartaTixApplication.ApplicationInstance.InitializeCommandBindings(null, null));

      ////  Add ShortCut bindings, redirecting to our own text box
      MapBasicEditControl.CommandBindings.Add(new CommandBinding(TeltaTro.Commands.ApplicationCommands.RunCurrentMapBasic, CommandBinding_OnExecuted, CommandBinding_OnCanExecute));
      MapBasicEditControl.CommandBindings.Add(new CommandBinding(TeltaTro.Commands.ApplicationCommands.ClearEditContents, CommandBinding_OnExecuted, CommandBinding_OnCanExecute));
      MapBasicEditControl.CommandBindings.Add(new CommandBinding(TeltaTro.Commands.ApplicationCommands.SaveEditContents, CommandBinding_OnExecuted, CommandBinding_OnCanExecute));
      
      MapBasicEditControl.Cursor = Cursors.IBeam;

      // The Text setter raises PropertyChanged, so appended output shows in the editor, and typing
      // writes back into _text.
      Binding binding = new Binding
      {
        Source = this,
        Mode = BindingMode.TwoWay,
        Path = new PropertyPath(nameof(Text))
      };
      MapBasicEditControl.SetBinding(EditControl.TextProperty, binding);

      // If building the language throws, the message goes to the console, the editor keeps its
      // default language and _lng stays null.
      try
      {
        var lexems = Resources["MapbasicLanguageLexems"] as LexemCollection;
        var lexemFormat = Resources["MapbasicLanguageFormats"] as FormatsCollection;

        MapBasicLanguage lng = new MapBasicLanguage(MapBasicEditControl)
        {
          Lexem = lexems,
          Formats = lexemFormat
        };

        MapBasicEditControl.CustomLanguage = lng;
        _lng = lng;
      }
      catch (System.Exception ex)
      {
        System.Console.Write(ex.Message);
      }

      Loaded += MapBasicUserControl_Loaded;
    }

    private void MapBasicUserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      // Loaded can fire again when the control is re-added to the visual tree; preferences are
      // applied only the first time, but focus is reset every time.
      if (!_loaded)
      {
        ApplyPreferences();
        _loaded = true;
      }
      SetFocusToContent();
    }

    public void ApplyPreferences()
    {
      // Any exception, including one from a null _lng, is swallowed: earlier assignments stay in
      // place and the rest are skipped.
      try
      {
        var prefs = ProPrefs.WorkspaceExplorer;
        _lng.ApplyColoring = prefs.MapBasicSyntaxHighlight;
        _useOldKeyBehavior = prefs.MapBasicOldCtrlKeyBehavior;
        Controller?.SetFont();
      }
      catch { }
    }

    /// <summary>
    /// Only MapBasicCommand instances are forwarded to their own Execute, with the editor as
    /// sender.
    /// </summary>
    private static void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      if (e.Command is MapBasicCommand cmd)
      {
        cmd.Execute(sender, e);
      }
    }
    private static void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      if (e.Command is MapBasicCommand cmd)
      {
        e.CanExecute = cmd.CanExecute(sender, e);
      }
    }

    public void EventsOnPostCommand(object sender, string s)
    {
      // May be called off the UI thread; BeginInvoke queues the append on the dispatcher without
      // waiting. For example, "OK" adds "OK\n" to the end of the text.
      Dispatcher.BeginInvoke(new System.Action(() =>
      {
        if (WindowInfo != null && WindowInfo.Visible)
        {
          Text += s + '\n';
        }
      }));
    }

    private void MapBasicEditControl_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      // A non-empty trimmed selection runs on Enter whether or not Ctrl is down. With no
      // selection, the key goes to the editor as a newline unless it matches the run gesture:
      // Ctrl+Enter normally, plain Enter when _useOldKeyBehavior is set.
      if (e.Key == Key.Return)
      {
        string text = MapBasicEditControl.SelectedText.Trim();
        bool isCtrl = e.KeyboardDevice.IsKeyDown(Key.LeftCtrl) || e.KeyboardDevice.IsKeyDown(Key.RightCtrl);
        bool noText = text.Length == 0;
        if (!(!noText || (_useOldKeyBehavior ? !isCtrl : isCtrl)))
        {
          e.Handled = false;
          return;
        }

        if (noText)
        {
          text = MapBasicEditControl.Lines[MapBasicEditControl.LineNumber - 1].Text;
        }
        if (text.Length != 0)
        {
          MapBasicCommand.CommandController.RunMapBasicCommand(text, true);
          UsageLogger.LogCommandEvent("mapbasic", text);
          // Marking the key handled stops the editor from also inserting a newline.
          e.Handled = true;
        }
      }
    }

    protected override void OnLostFocus(System.Windows.RoutedEventArgs e)
    {
      base.OnLostFocus(e);
      if (WindowInfo != null)
      {
        MICore.Instance.SendFocusMessageForWpfWindow(WindowInfo.WindowId, false);
      }
    }

    protected override void OnGotFocus(System.Windows.RoutedEventArgs e)
    {
      base.OnGotFocus(e);
      if (WindowInfo != null)
      {
        MICore.Instance.SendFocusMessageForWpfWindow(WindowInfo.WindowId, true);
      }
    }

    private void SetFocusToContent()
    {
      // if we don't explicitly set the focused element then all our problems start
      // (i.e. things get set to the toolbar button on the parent toolbar that
      // we want to have focus but can't because the toolbar doesn't have focus)
      System.Windows.Input.FocusManager.SetFocusedElement(
        System.Windows.Input.FocusManager.GetFocusScope(this), this);
      // Logical focus in the scope is set first, then the core is told this window has focus.
      if (WindowInfo != null)
      {
        MICore.Instance.SendFocusMessageForWpfWindow(WindowInfo.WindowId, true);
      }
    }

    public void SetFont(string fontFamily, double fontSize, bool italic, bool bold, System.Windows.Media.Color fgColor)
    {
      // A null family keeps the current family; size, style and weight are always applied, with
      // the size converted from points.
      if (fontFamily != null)
      {
        MapBasicEditControl.FontFamily = new System.Windows.Media.FontFamily(fontFamily);
      }
      MapBasicEditControl.FontSize = WpfHelper.PointsToWpfPixels(fontSize);
      MapBasicEditControl.FontStyle = italic ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
      MapBasicEditControl.FontWeight = bold ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal;

      // The flat brush is applied only when syntax coloring is off or no language was built, so it
      // does not override the highlight colors.
      if (_lng == null || !_lng.ApplyColoring)
      {
        MapBasicEditControl.Foreground = new System.Windows.Media.SolidColorBrush(fgColor);
      }
    }

    #region INotifyPropertyChanged implementation

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the caller's name, so the Text setter raises a change for "Text".
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    #endregion // INotifyPropertyChanged implementation
  }
}
