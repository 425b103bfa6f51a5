/*
 * Maps a bar-chart theme command ID onto a controller call for the current map and layer, and
 * keeps the bool result in CanExecuteMapbasic. It runs only when a controller exists, is not
 * updating and the layer model is a BarThemeModel. Sizes and the vary-by choice are read from that
 * model, and orientation comes from the command parameter. Unlike the pie command, the flag is not
 * cleared first, so an early return keeps its prior value.
 */
using System;
using System.Windows.Input;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using GartaTix;

namespace TeltaTro.Commands
{
  /// <summary>
  /// Executes the Theme Bar dialog commands
  /// </summary>
  public class ThemeBarCommand : ThemeCommandBase
  {
    public ThemeBarCommand(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
      : base(commandId, commandText, inputGestureCollection)
    {
    }

    public override void PreExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var controller = ThmController;
      if (controller == null) return;

      // make sure we do not interfere while opening the dialog, don't block setting during shut down
      if (controller.IsUpdating) return;

      var themeModel = controller.GetThemeModel(MapId, LayerId) as BarThemeModel;
      if (themeModel == null) return;

      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmBarMethodSquareRoot:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated,
              GraduatedMethodVaryBy.VaryBySquareRoot);
          break;
        case ThemeCommandId.ThmBarMethodConstant:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated,
              GraduatedMethodVaryBy.VaryByConstant);
          break;
        case ThemeCommandId.ThmBarMethodLog:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated,
              GraduatedMethodVaryBy.VaryByLogarithmic);
          break;
        // The last argument is true for both stacked cases and false for both multiple cases. The
        // plain stacked and independent-scale choices fix the vary-by to constant.
        case ThemeCommandId.ThmBarStacked:
          CanExecuteMapbasic = controller.ThemeBarSetChartTypeAndMethod(MapId, LayerId,
              GraduatedMethod.DataDriven, GraduatedMethodVaryBy.VaryByConstant, true);
          break;
        case ThemeCommandId.ThmBarStackedGraduated:
          // Reuses the model's current MethodVaryBy, so switching the chart type keeps the chosen
          // vary-by method.
          CanExecuteMapbasic = controller.ThemeBarSetChartTypeAndMethod(MapId, LayerId,
              GraduatedMethod.Graduated, themeModel.MethodVaryBy, true);
          break;
        case ThemeCommandId.ThmBarMultiple:
          CanExecuteMapbasic = controller.ThemeBarSetChartTypeAndMethod(MapId, LayerId,
              GraduatedMethod.Graduated, themeModel.MethodVaryBy, false);
          break;
        case ThemeCommandId.ThmBarMultipleIndependentScale:
          CanExecuteMapbasic = controller.ThemeBarSetChartTypeAndMethod(MapId, LayerId,
              GraduatedMethod.GraduatedByLayer, GraduatedMethodVaryBy.VaryByConstant, false);
          break;
        case ThemeCommandId.ThmBarHeight:
          // Height and width changes both send the full size set (height, width, value and unit)
          // in one call.
          CanExecuteMapbasic = ThmController.ThemeBarSetSize(MapId, LayerId, themeModel.Height,
              themeModel.Width, themeModel.AtValue, themeModel.CurrentUnit);
          break;
        case ThemeCommandId.ThmBarWidth:
          CanExecuteMapbasic = ThmController.ThemeBarSetSize(MapId, LayerId, themeModel.Height,
              themeModel.Width, themeModel.AtValue, themeModel.CurrentUnit);
          break;
        case ThemeCommandId.ThmBarOrientation:
          int val;
          if (e != null && e.Parameter != null && int.TryParse(e.Parameter.ToString(), out val))
          {
            // Only 0..8 inclusive reaches the ThemeObjOrientation cast. A non-integer or missing
            // parameter just breaks out without setting the flag.
            if ((val < 0) || (val > 8)) return;
            CanExecuteMapbasic = controller.ThemeBarSetOrientation(MapId, LayerId,
                (ThemeObjOrientation)val);
          }
          break;
        default:
          // Any ID without a case here raises an exception that names it.
          throw new Exception("Command " + ThemeCommandId + " is not supported.");
      }
    }
  }
}
