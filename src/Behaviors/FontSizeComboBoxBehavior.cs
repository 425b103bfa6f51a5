/*
 * Narrows numeric combo box input to font sizes: blank text is accepted; otherwise the text must
 * be all digits and lie between MinFontSize and MaxFontSize inclusive.
 */
using System;
using System.Text.RegularExpressions;
using TeltaTro.Constants;

namespace TeltaTro.Behaviors
{
    public class FontSizeComboBoxBehavior : NumericComboBoxBehavior
    {
        protected override bool MatchData(string data)
        {
            if (data.Trim() == string.Empty)
                return true;
            Regex regexMathNumbers = new Regex(@"^(\d*)$");
            if (regexMathNumbers.IsMatch(data))
            {
                long value;
                // An all-digit string too long for Int64 fails to parse and leaves value at 0 for
                // the range checks.
                Int64.TryParse(data, out value);
                if (value > TeltaTroConstants.MaxFontSize)
                    return false;
                if (value < TeltaTroConstants.MinFontSize)
                    return false;
                return true;
            }
            return false;
        }
    }
}
