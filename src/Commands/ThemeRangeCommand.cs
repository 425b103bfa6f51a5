/*
 * Handles the range theme dialog commands: field, range count, rounding, distribution method and
 * palette colors each become one controller call for the current map and layer, with the bool
 * result kept in CanExecuteMapbasic. Work runs only if a controller exists, is not updating and
 * the layer model is a RangeThemeModel. Enabling follows the same rule and also requires a Range
 * theme type. When a field change fails, the failure handler puts the earlier field back in the
 * live model and on the controller before the base handling runs.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using TeltaTro.Controls.ViewModels;

using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using TeltaTro.Types.ColorPaletteUtilities;
using GartaTix;

namespace TeltaTro.Commands
{
  /// <summary>
  /// Executes the Theme Range dialog commands
  /// </summary>
  public class ThemeRangeCommand : ThemeCommandBase
  {
    /// <summary>
    /// Static, so one value is shared by every ThemeRangeCommand instance rather than held per
    /// command.
    /// </summary>
    public static ThemeViewModelBase ThemeModel { get; set; }

    public ThemeRangeCommand(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
      : base(commandId, commandText, inputGestureCollection)
    {
    }

    /// <summary>
    /// Called if mapbasic command failed.  Revert to a value of the theme model that reflects the Mapbasic thematization.
    /// </summary>
    protected override void HandleMapBasicExecutionFailed(TeltaTro.MiPro.Models.ThemeModelBase themeModel)
    {
      // For ranged, this handles (only) the failure if setting the field.
      if (ThemeCommandId == ThemeCommandId.ThmRangeSetField)
      {
        var controller = ThmController;
        // A null passed model, an empty field list or a missing controller skips the restore and
        // goes straight to the base handler.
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


    public override void PreExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var controller = ThmController;
      if (controller == null) return;

      // make sure we do not interfere while opening the dialog, don't block setting during shut down
      if (controller.IsUpdating) return;

      var themeModel = controller.GetThemeModel(MapId, LayerId) as RangeThemeModel;
      if (themeModel == null) return;

      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmRangeSetField:
          // See handling notes in base class method.
          IsMapBasicSetField = true;
          // FirstOrDefault passes null when the model has no fields.
          CanExecuteMapbasic = controller.ThemeSetField(MapId, LayerId, themeModel.Fields.FirstOrDefault());
          break;

        case ThemeCommandId.ThmRangeSetRanges:
          // Range count and round-by are read from the model, so the dialog must update it before
          // invoking the command.
          CanExecuteMapbasic = controller.ThemeRangeSetNumberofRanges(MapId, LayerId, themeModel.Ranges);
          break;
        case ThemeCommandId.ThmRangeSetRoundBy:
          CanExecuteMapbasic = controller.ThemeRangeSetRangeRoundBy(MapId, LayerId, themeModel.RoundBy);
          break;

        case ThemeCommandId.ThmRangeEqualCount:
          // Each distribution case passes exactly one RangeDistributionMethod and needs no command
          // parameter.
          CanExecuteMapbasic = controller.ThemeRangeSetDistributionMethod(MapId, LayerId, RangeDistributionMethod.EqualCount);
          break;
        case ThemeCommandId.ThmRangeEqualRange:
          CanExecuteMapbasic = controller.ThemeRangeSetDistributionMethod(MapId, LayerId, RangeDistributionMethod.EqualRange);
          break;
        case ThemeCommandId.ThmRangeNaturalBreak:
          CanExecuteMapbasic = controller.ThemeRangeSetDistributionMethod(MapId, LayerId, RangeDistributionMethod.NaturalBreaks);
          break;
        case ThemeCommandId.ThmRangeStdDev:
          CanExecuteMapbasic = controller.ThemeRangeSetDistributionMethod(MapId, LayerId, RangeDistributionMethod.StdDeviation);
          break;
        case ThemeCommandId.ThmRangeQuantile:
          CanExecuteMapbasic = controller.ThemeRangeSetDistributionMethod(MapId, LayerId, RangeDistributionMethod.Quantile);
          break;
        case ThemeCommandId.ThmRangeCustom:
          CanExecuteMapbasic = controller.ThemeRangeSetDistributionMethod(MapId, LayerId, RangeDistributionMethod.Custom);
          break;
        case ThemeCommandId.ThemeColorPaletteColorChanged:
          if (e == null)
            return;
          var routedEventArgs = e.Parameter as RoutedEventArgs;
          if (routedEventArgs == null)
            return;
          // The cast throws if OriginalSource is not a ColorGroup. A null source skips the update,
          // as does a palette with no colors.
          var selectedGroup = (ColorGroup)routedEventArgs.OriginalSource;
          if (selectedGroup != null && selectedGroup.Colors.Count > 0)
          {
            // Color.FromRgb makes each color fully opaque: a palette entry R=10, G=20, B=30
            // becomes A=255, R=10, G=20, B=30.
            var colors = selectedGroup.Colors.Select(item => Color.FromRgb((byte)item.R, (byte)item.G, (byte)item.B)).ToList();
            CanExecuteMapbasic = controller.ThemeRangeSetColors(MapId, LayerId, colors, selectedGroup.ToProStyleAttributes());
          }
          break;
        default:
          // Unsupported IDs throw an exception that names the ID.
          throw new Exception("Command " + ThemeCommandId + " is not supported.");
      }
    }

    public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Starts disabled, so a missing or updating controller, a null theme type or a non-Range
      // type all leave the command disabled.
      Enabled = false;

      var controller = ThmController;
      if (controller != null && !controller.IsUpdating)
      {
        var type = controller.GetThemeType(MapId, LayerId);
        if (type != null)
          Enabled = (type == ThemeType.Range);
      }

      return Enabled;
    }
  }
}
