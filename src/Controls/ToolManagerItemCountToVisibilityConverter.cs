/*
 * Shows the bound element only when the value is a boxed int equal to 1; 0, 2, null or a non-int
 * type such as long all give Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TeltaTro.Controls
{
    public class ToolManagerItemCountToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
         {
            if(value is int && (int)value == 1)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
