using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using TeltaTro.Types.ColorPaletteUtilities;
using GartaTix;

namespace TeltaTro.Commands
{
  /// <summary>
  /// Executes the Theme Individual dialog commands
  /// </summary>
  public class ThemeIndividualCommand : ThemeCommandBase
  {
    public ThemeIndividualCommand(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
      : base(commandId, commandText, inputGestureCollection)
    {
    }

    /// <summary>
    /// Parameter-based overload, kept in step with the routed CanExecute. Enabled only when the
    /// layer has an individual value theme and no update is running.
    /// </summary>
    public bool CanExecute(object parameter)
    {
      Enabled = false;

      var controller = ThmController;
      if (controller != null && !controller.IsUpdating)
      {
        var type = controller.GetThemeType(MapId, LayerId);
        if (type != null)
          Enabled = (type == ThemeType.Individual);
      }

      return Enabled;
    }

    /// <summary>
    /// Parameter-based counterpart of PreExecute for the color change. Here the ColorGroup is the
    /// parameter itself, not the source of a routed event.
    /// </summary>
    public void Execute(object parameter)
    {
      var controller = ThmController;
      if (controller == null) return;

      // make sure we do not interfere while opening the dialog, don't block setting during shut down
      if (controller.IsUpdating) return;

      if (!(controller.GetThemeModel(MapId, LayerId) is IndividualThemeModel)) return;

      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmIndividualValueColorChanged:
          if (parameter == null)
            return;
          // A parameter that is not a ColorGroup throws an InvalidCastException.
          var selectedGroup = (ColorGroup)parameter;
          if (selectedGroup != null && selectedGroup.Colors.Count > 0)
          {
            // Palette components are narrowed to bytes, so values above 255 wrap.
            var colors = selectedGroup.Colors.Select(item => Color.FromRgb((byte)item.R, (byte)item.G, (byte)item.B)).ToList();
            CanExecuteMapbasic = controller.ThemeIndividualValueSetColors(MapId, LayerId, colors, selectedGroup.ToProStyleAttributes());
          }
          break;

        default:
          throw new Exception("Command " + ThemeCommandId + " is not supported.");
      }
    }

    public override void PreExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var controller = ThmController;
      if (controller == null) return;

      // make sure we do not interfere while opening the dialog, don't block setting during shut down
      if (controller.IsUpdating) return;

      var themeModel = controller.GetThemeModel(MapId, LayerId) as IndividualThemeModel;
      if (themeModel == null) return;

      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmIndividualSetField:
          // See handling notes in base class method.
          IsMapBasicSetField = true;
          CanExecuteMapbasic = controller.ThemeSetField(MapId, LayerId, themeModel.Fields.FirstOrDefault());
          break;

        case ThemeCommandId.ThmIndividualValueColorChanged:
          // In the routed path, the ColorGroup comes from OriginalSource of the RoutedEventArgs
          // carried in the parameter.
          var routedEventArgs = e?.Parameter as RoutedEventArgs;
          if (routedEventArgs == null)
            return;
          // Throws an InvalidCastException when the source is not a ColorGroup.
          var selectedGroup = (ColorGroup)routedEventArgs.OriginalSource;
          if ((selectedGroup != null) && selectedGroup.Colors.Count > 0)
          {
            var colors = selectedGroup.Colors.Select(item => Color.FromRgb((byte)item.R, (byte)item.G, (byte)item.B)).ToList();
            CanExecuteMapbasic = controller.ThemeIndividualValueSetColors(MapId, LayerId, colors, selectedGroup.ToProStyleAttributes());
          }
          break;
        default:
          throw new Exception("Command " + ThemeCommandId + " is not supported.");
      }
    }

    public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      Enabled = false;

      var controller = ThmController;
      if (controller != null && !controller.IsUpdating)
      {
        var type = controller.GetThemeType(MapId, LayerId);
        if (type != null)
          Enabled = (type == ThemeType.Individual);
      }

      return Enabled;
    }

    /// <summary>
    /// Called if mapbasic command failed.  Revert to a value of the theme model that reflects the Mapbasic thematization.
    /// </summary>
    protected override void HandleMapBasicExecutionFailed(TeltaTro.MiPro.Models.ThemeModelBase themeModel)
    {
      if (ThemeCommandId == ThemeCommandId.ThmIndividualSetField)
      {
        var controller = ThmController;
        if (themeModel != null && themeModel.Fields.Count > 0 && controller != null)
        {
          // Restore the model 'Field' property to its previous value.
          controller.GetThemeModel(MapId, LayerId).Fields[0] = themeModel.Fields[0];

          // Use the field as saved in the model.
          controller.ThemeSetField(MapId, LayerId, themeModel.Fields[0]);
        }
      }

      // Base deals with the standard cases.
      base.HandleMapBasicExecutionFailed(themeModel);
    }

  }
}
