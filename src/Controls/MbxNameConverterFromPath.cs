/*
 * Returns the file name without directory or extension for a string value, e.g.
 * "C:\data\roads.mbx" gives "roads"; any other value gives an empty string.
 */
using System.Windows.Data;
using System;
using System.Globalization;
using System.IO;

namespace TeltaTro.Controls
{
    public class MbxNameConverterFromPath : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string returnValue = string.Empty;

            if (value is string)
            {
                returnValue = Path.GetFileNameWithoutExtension(value as string);
            }

            return returnValue;
        }
        /// <summary>
        /// Only one-way conversion is supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
