using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using GartaTix;

namespace TeltaTro.Commands
{
  /// <summary>
  /// Executes the graduated symbol dialog commands against a graduated symbol theme model.
  /// </summary>
  public class ThemeSymbolCommand : ThemeCommandBase
  {
    public ThemeSymbolCommand(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
      : base(commandId, commandText, inputGestureCollection)
    {
    }

    public override void PreExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var controller = this.ThmController;
      if (controller == null) return;

      // make sure we do not interfere while opening the dialog, don't block setting during shut down
      if (controller.IsUpdating) return;

      var themeModel = controller.GetThemeModel(MapId, LayerId) as GraduatedSymbolThemeModel;
      if (themeModel == null) return;

      switch (ThemeCommandId)
      {
        case ThemeCommandId.ThmSymbolSetField:
          // See handling notes in base class method.
          IsMapBasicSetField = true;
          CanExecuteMapbasic = controller.ThemeSetField(MapId, LayerId, themeModel.Fields.FirstOrDefault());
          break;
        case ThemeCommandId.ThmSymbolMethodSquareRoot:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated, GraduatedMethodVaryBy.VaryBySquareRoot);
          break;
        case ThemeCommandId.ThmSymbolMethodConstant:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated, GraduatedMethodVaryBy.VaryByConstant);
          break;
        case ThemeCommandId.ThmSymbolMethodLog:
          CanExecuteMapbasic = controller.ThemeSetGraduationMethod(MapId, LayerId, GraduatedMethod.Graduated, GraduatedMethodVaryBy.VaryByLogarithmic);
          break;
        case ThemeCommandId.ThmSymbolShowNegativeValueSymbol:
          // The parameter must parse as a bool, either "True" or "False". Anything else leaves
          // CanExecuteMapbasic unchanged.
          if (e != null && e.Parameter != null)
          {
            bool val;
            if (bool.TryParse(e.Parameter != null ? e.Parameter.ToString() : "", out val))
              CanExecuteMapbasic = controller.ThemeGraduatedSymbolSetShowNegativeValues(MapId, LayerId, val);
          }
          break;
        case ThemeCommandId.ThmSymbolSetNegativeSymbol:
          CanExecuteMapbasic = controller.ThemeGraduatedSymbolSetNegativeSymbolValues(MapId, LayerId);
          break;
        case ThemeCommandId.ThmSymbolSetPositiveSymbol:
          CanExecuteMapbasic = controller.ThemeGraduatedSymbolSetPositiveSymbolValues(MapId, LayerId);
          break;

        //when Size and MaxSize values are changed
        case ThemeCommandId.ThmSymbolSetSymbolSize:
        case ThemeCommandId.ThmSymbolSetValueAtMax:
          CanExecuteMapbasic = controller.ThemeGraduatedSymbolSetSizeandValueAtMaxSize(MapId, LayerId, (short)themeModel.SymbolSize,
              themeModel.SymbolMaxSizeValue);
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
      // For graduated symbol, this handles (only) the failure if setting the single (variable) symbol field.
      if (ThemeCommandId == ThemeCommandId.ThmSymbolSetField)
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
