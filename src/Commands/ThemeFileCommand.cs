/*
 * Runs the template, default-theme and rescan commands for the current map and layer, and decides
 * which of them are enabled. Only the rescan sets CanExecuteMapbasic; the others act through the
 * controller directly. base.PreExecute then runs after every handled ID. There is no IsUpdating
 * check here, unlike the dialog commands.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GartaTix;

namespace TeltaTro.Commands
{
  /// <summary>
  /// Executes the theme file commands
  /// </summary>
  public class ThemeFileCommand : ThemeCommandBase
  {
    public ThemeFileCommand(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
      : base(commandId, commandText, inputGestureCollection)
    {
    }

    public override void PreExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var controller = ThmController;
      if (controller == null) return;

      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmSaveAsTemplate:
          controller.ThemeShowSaveAsTemplateDialog(MapId, LayerId);
          break;
        case ThemeCommandId.ThmSaveAsDefault:
          // Passing true stores the layer's theme as the default; the remove case passes false to
          // the same method.
          controller.ThemeSaveDefaultTheme(MapId, LayerId, true);
          break;
        case ThemeCommandId.ThmRemoveDefault:
          controller.ThemeSaveDefaultTheme(MapId, LayerId, false);
          break;
        case ThemeCommandId.ThmRefreshData:
          // Make this the mapbasic command.
          CanExecuteMapbasic = controller.ThemeRescanData(MapId, LayerId);
          break;
        default:
          throw new Exception("Command " + ThemeCommandId + " is not supported.");
      }

      // Reached only when a controller exists and the ID was handled, since unsupported IDs throw
      // first.
      base.PreExecute(sender, e);
    }

    public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      var controller = ThmController;
      if (controller != null)
      {
        // IDs without a case, or a null controller, leave Enabled at its previous value.
        switch (ThemeCommandId)
        {
          case ThemeCommandId.ThmSaveAsDefault:
            Enabled = controller.ThemeCanStoreDefaultTheme(MapId, LayerId);
            break;
          case ThemeCommandId.ThmRemoveDefault:
            Enabled = controller.ThemeHasDefaultTheme(MapId, LayerId);
            break;
          case ThemeCommandId.ThmSaveAsTemplate:
            // No need to check state, can always save a template.
            Enabled = true;
            break;
          case ThemeCommandId.ThmRefreshData:
            Enabled = true;
            break;
        }
      }
      return Enabled;
    }
  }
}
