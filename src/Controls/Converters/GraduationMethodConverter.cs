using System;
using System.Windows;
using System.Windows.Data;
using TeltaTro.MiPro.Dialogs;

namespace TeltaTro.Controls.Converters
{
  // Converts a to true - to determine if the spinner should be shown.  
  public class GraduationMethodConverter : IMultiValueConverter
  {
    // Converts when NumClasses change and Method changes.
    public object Convert(object[] values, Type targetType, object parameter
        , System.Globalization.CultureInfo culture)
    {
      // Any exception, such as a non-bool first value or a null second value, ends in false rather
      // than breaking the binding.
      try
      {
        if ((values == null) || parameter == null)
        {
          return false;
        }

        // length of zero means that the combo hasn't displayed even once in Pro.
        // if user has the combo box displayed and the number of classes in the dialog
        // updates then we do not put the count in the combo box...so don't show it.
        if (values.Length != 2)
        {
          return false;
        }

        // IsEnabled for the combo box.  We code the num classes edit box to turn this
        // combo on/off based on if the num of class is allowed.
        if (values[0] == DependencyProperty.UnsetValue)
        {
          return false;
        }

        // The cast throws if values[0] is not a bool, which the catch turns into false.
        if (((bool)values[0]) == false)
        {
          return false;
        }

        object method = values[1];
        int i;
        GraduatedMethodVaryBy gvBy;

        // The second value is compared as an integer with the enum's underlying number. For
        // example, it matches when the parameter names SquareRoot and values[1] parses to
        // (int)SquareRoot.
        if (Enum.TryParse(parameter.ToString(), out gvBy) && (Int32.TryParse(method.ToString(), out i)))
        {
          return (((int)gvBy) == i);
        }
        return false;
      }
      catch (Exception) { 
        return false;
      }
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotImplementedException();
    }

  }
}
