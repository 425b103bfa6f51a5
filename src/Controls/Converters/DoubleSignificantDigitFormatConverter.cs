using System;
using System.Globalization;
using System.Windows.Data;

namespace TeltaTro.Controls.Converters
{
  /* SIGNIFICANT DIGITS RULES
   * 0.#########1234 will return 0.123
   * 0.0000000001234 will return 0.00000000012
   * 0.0001234 will return 0.00012340
   * 1.234 with 4 decimals will return 1.234
   * 1.234 with 5 decimals will return 1.2340
   * 
   * code is from http://stackoverflow.com/questions/24300911/how-to-get-only-3-significant-digits-after-decimal-point-in-c-sharp
   */
  public class DoubleSignificantDigitFormatConverter : IValueConverter
  {
    /// <summary>
    /// Both value and parameter must be non-null, because ToString is called on each. The parameter
    /// is the number of significant digits.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter
        , CultureInfo culture)
    {
      double parsedValue;
      double numberOfSignificantDigits;
      if (double.TryParse(value.ToString(), out parsedValue)  &&
           double.TryParse(parameter.ToString(), out numberOfSignificantDigits))
      {
        // A parameter above 10 throws instead of returning null.
        if (numberOfSignificantDigits > 10)
        {
          throw new Exception("Significant Digits more than 10 are not supported.");
        }
        // https://www.thoughtco.com/significant-figures-examples-609395
        // Section 1 and 2 (all non-zero and zeros between non-zero) are real significant digits
        // Section 3  (zeroes before first non-zero digit) is insignificant.
        double absoluteValue = Math.Abs(parsedValue);
        double significantAnswer = Math.Floor(absoluteValue);
        // Section 1 and 2 - all over "1"
        var section1and2Length = (significantAnswer > 0) 
                ? significantAnswer.ToString(CultureInfo.InvariantCulture).Length 
                : 0;
        // Section 3 - determine overall length -- insignificant answer
        var section12and3Number = absoluteValue.ToString("#0.##########");
        var section1and2And3Length = section12and3Number.Length;
        // Section 3 length --
        var lengthDifference = (section1and2And3Length - section1and2Length);
        // Questionable code:
        // For 0.000823, section 1 and 2 equals "0" and section 1,2,3 equals "823". This makes section 3 equal 3...which is not significant.
        // For 33.000823, section 1 and 2 equals "33" and section 1,2,3 equals "33.000823". This makes section 3 equal 7...which is not significant.
        // This little bit of weird code is to make section 3 equal to zero when the number before the decimal (section 1 and 2) equals zero.
        // The +1 - adds for the decimal, the zero adjust is if section 1 is 0 then subtract one more place value.
        int zeroAdjust = (section1and2Length == 0) ? 1 : 0;
        // Example 1.234 with 4 digits: the integer part "1" has length 1 and "1.234" has length 5,
        // so 5 - 1 - 1 = 3 decimals are available.
        lengthDifference = Math.Max(lengthDifference - (1 + zeroAdjust), 0);

        var dDifference = Math.Max(numberOfSignificantDigits - section1and2Length, 0);
        if (section1and2Length < numberOfSignificantDigits)
        {
          // Same example: min(4 - 1, 3) gives "N3", so the result is 1.234. "N" formats use the
          // current culture, not the culture argument, and they add group separators.
          return parsedValue.ToString("N" + (Math.Min(dDifference, lengthDifference)));
        }
        // Once the integer part has as many digits as requested, no decimals are kept. Example:
        // 12345.6 with 3 gives "12,346".
        return parsedValue.ToString("N0");
      }
      // A value or parameter that does not parse as a double gives null.
      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter
        , CultureInfo culture)
    {
      return value;
    }
  }
}
