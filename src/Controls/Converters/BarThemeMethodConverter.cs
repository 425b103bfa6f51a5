/*
 * Maps a ThemeBarCommand to true only when its bar method id matches the GraduatedMethodVaryBy
 * named by the binding parameter. Any other value, command id or unparsable parameter gives false.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TeltaTro.Commands;
using TeltaTro.MiPro.Dialogs;

namespace TeltaTro.Controls.Converters
{
  // Converts a ThemeCommand into true/false to determine if the spinner should be shown.  
  public class BarThemeMethodConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter
        , CultureInfo culture)
    {
      var command = value as ThemeBarCommand;
      GraduatedMethodVaryBy vby;
      // The parameter may be an enum name or number; ThmBarMethodLog with "Logarithmic" gives
      // true, and with "Constant" gives false.
      if (command != null && parameter != null && Enum.TryParse(parameter.ToString(), out vby))
      {
        switch (command.ThemeCommandId)
        {
          case ThemeCommandId.ThmBarMethodConstant: 
            return vby == GraduatedMethodVaryBy.Constant;
          case ThemeCommandId.ThmBarMethodLog:
            return vby == GraduatedMethodVaryBy.Logarithmic;
          case ThemeCommandId.ThmBarMethodSquareRoot: 
            return vby == GraduatedMethodVaryBy.SquareRoot;
          // Symbol and other non-bar command ids never match.
          default:
            return false;
        }
      }
      return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter
        , CultureInfo culture)
    {
      // One-way only; binding back throws.
      throw new NotImplementedException();
    }
  }
}
