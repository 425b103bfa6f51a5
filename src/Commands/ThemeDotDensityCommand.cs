using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

using TeltaTro.MiPro.Models;
using GartaTix;

namespace TeltaTro.Commands
{
  /// <summary>
  /// Executes the Theme Dot Density dialog command
  /// </summary>
  public class ThemeDotDensityCommand : ThemeCommandBase
  {
    public ThemeDotDensityCommand(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
      : base(commandId, commandText, inputGestureCollection)
    {
    }

    /// <summary>
    /// Execute with single dot value command parameter
    /// </summary>
    /// <param name="commandParamter"></param>
    public void Execute(object commandParamter)
    {
      // Reset first, so a skipped or failed preparation never runs the command left over from an
      // earlier call.
      CanExecuteMapbasic = false;
      if (ThmController != null)
      {
        // PreExecute downstream.
        PreExecuteCommand(commandParamter);

        if (CanExecuteMapbasic)
        {
          // The scale info is set before the command runs, so the command uses the updated values.
          ThmController.ThemeSetMultiVarThemeScaleInfo(MapId, LayerId);

          // Update the theme and rendition override but do not update the theme.
          ThmController.ThemeExecuteMapBasicCommand(MapId, LayerId, false, true);
        }
      }
    }

    public override void PreExecute(object sender, ExecutedRoutedEventArgs e)
    {
      if (e != null && e.Parameter != null)
        PreExecuteCommand(e.Parameter);
      else
        PreExecuteCommand(null);
    }

    /// <summary>
    /// Prepare for mapbasic execution, from single dot value UI parameter, or from the Dot Density theme dialog.
    /// </summary>
    /// <param name="commandParameter">May be null</param>
    private void PreExecuteCommand(object commandParameter)
    {
      var controller = ThmController;
      if (controller == null) return;

      // make sure we do not interfere while opening the dialog, don't block setting during shut down
      if (controller.IsUpdating) return;

      var themeModel = controller.GetThemeModel(MapId, LayerId) as DotDensityThemeModel;
      if (themeModel == null) return;

      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmDotDensitySetField:
          // See handling notes in base class method.
          IsMapBasicSetField = true;
          // An empty field list passes the default field value to the controller.
          CanExecuteMapbasic = controller.ThemeSetField(MapId, LayerId, themeModel.Fields.FirstOrDefault());
          break;

        case ThemeCommandId.ThmDotDensityChartTypeCircle:
          CanExecuteMapbasic = controller.ThemeDotDensitySetChartTypeMethod(MapId, LayerId, false);
          break;

        case ThemeCommandId.ThmDotDensityChartTypeSquare:
          CanExecuteMapbasic = controller.ThemeDotDensitySetChartTypeMethod(MapId, LayerId, true);
          break;

        case ThemeCommandId.ThmDotDensitySetColor:
          if ((commandParameter != null) && (commandParameter is Color))
            CanExecuteMapbasic = controller.ThemeDotdensitySetColor(MapId, LayerId, (Color)commandParameter);
          break;

        // Size and value per dot are always sent together. The size is truncated to an int.
        case ThemeCommandId.ThmDotDensitySetSize:
        case ThemeCommandId.ThmDotDensitySetMaxSizeValue:
          CanExecuteMapbasic = controller.
              ThemeDotDensitySetSizeAndValueAtMaxSize(MapId, LayerId, (int)themeModel.Size, themeModel.ValuePerDot);
          break;

        default:
          throw new Exception("Command " + ThemeCommandId + " is not supported.");
      }
    }

    /// <summary>
    /// Called if mapbasic command failed.  Revert to a value of the theme model that reflects the Mapbasic thematization.
    /// </summary>
    protected override void HandleMapBasicExecutionFailed(TeltaTro.MiPro.Models.ThemeModelBase themeModel)
    {
      // For dot density, this handles (only) the failure if setting the single dot field.
      if (ThemeCommandId == ThemeCommandId.ThmDotDensitySetField)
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
