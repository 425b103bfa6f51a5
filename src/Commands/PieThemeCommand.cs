/*
 * Turns a pie-chart theme command ID into one controller call for the current map and layer, and
 * stores the controller's bool result in CanExecuteMapbasic. Nothing happens unless a controller
 * exists, it is not mid-update and the layer's theme model is a PieThemeModel. Size and angle
 * values come from that model, so the dialog must write them there before the command runs.
 * Placement comes from the command parameter instead.
 */
using System.Windows.Input;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using GartaTix;

namespace TeltaTro.Commands
{
  /// <summary>
  /// Implementation of the Theme Pie dialog commands
  /// </summary>
  public class PieThemeCommand : ThemeCommandBase
  {
    public PieThemeCommand(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
      : base(commandId, commandText, inputGestureCollection)
    {
    }

    public override void PreExecute(object sender, ExecutedRoutedEventArgs e)
    {

      var controller = ThmController;
      if (controller == null)
        return;

      // make sure we do not interfere while opening the dialog, don't block setting during shut down
      if (controller.IsUpdating) return;

      var themeModel = controller.GetThemeModel(MapId, LayerId) as PieThemeModel;
      if (themeModel == null) return;

      // The flag is cleared first, so a validation return or an ID with no case below leaves it
      // false.
      CanExecuteMapbasic = false;
      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmPieWholePies:
          // The whole-pie case passes 0 and the half-pie case passes 1.
          CanExecuteMapbasic = controller.ThemePieSetHalfPie(MapId, LayerId, 0);
          break;
        case ThemeCommandId.ThmPieHalfPies:
          CanExecuteMapbasic = controller.ThemePieSetHalfPie(MapId, LayerId, 1);
          break;
        case ThemeCommandId.ThmPieGraduationSqRoot:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated, GraduatedMethodVaryBy.VaryBySquareRoot);
          break;
        case ThemeCommandId.ThmPieGraduationConstant:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated, GraduatedMethodVaryBy.VaryByConstant);
          break;
        case ThemeCommandId.ThmPieGraduationLog:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated, GraduatedMethodVaryBy.VaryByLogarithmic);
          break;
        case ThemeCommandId.ThmPieGraduationNone:
          // No graduation is sent as the DataDriven method, with square root still passed as the
          // vary-by argument.
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.DataDriven, GraduatedMethodVaryBy.VaryBySquareRoot);
          break;
        case ThemeCommandId.ThmPiePlacement:
          if (e != null && e.Parameter != null)
          {
            int val = 0;
            // Only integers 0 through 8 reach the ThemeObjOrientation cast: "4" proceeds, while
            // "9" or "left" returns with the flag still false. A null parameter skips the call as
            // well.
            if (!int.TryParse(e.Parameter.ToString(), out val) || val < 0 || val > 8)
              return;

            CanExecuteMapbasic = controller.ThemePieSetOrientation(MapId, LayerId, (ThemeObjOrientation)val);
          }
          break;
        case ThemeCommandId.ThmPieSize:
          CanExecuteMapbasic = controller.ThemePieSetMaxSize(MapId, LayerId, themeModel.MaxSize, themeModel.ValueAtMaxSize, themeModel.CurrentUnit);
          break;
        case ThemeCommandId.ThmPieAngle:
          // Angles outside 0..360 inclusive return before any controller call, leaving the flag
          // false.
          if (themeModel.StartAngle < 0 || themeModel.StartAngle > 360)
            return;
          CanExecuteMapbasic = controller.ThemePieSetStartAngle(MapId, LayerId, themeModel.StartAngle);
          break;
      }
    }

    public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      return base.CanExecute(sender, e);
    }

  }
}
