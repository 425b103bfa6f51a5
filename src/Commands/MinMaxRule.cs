/*
 * Checks that bound text parses as an integer and lies within optional inclusive bounds, for use
 * as a WPF binding validation rule. A bound left at its int extreme counts as absent, and which
 * bounds are set picks the check and the localized message.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using TeltaTro.Controls.Properties;

namespace TeltaTro.Commands
{
    public class MinMaxRule : ValidationRule
    {
        private static readonly string _mbValueBetween = Resources.WorkspacePreferences_MsgBox_ValueBetween;
        private static readonly string _mbValueGreater = Resources.WorkspacePreferences_MsgBox_ValueGreater;
        private static readonly string _mbValueLesser = Resources.WorkspacePreferences_MsgBox_ValueLesser;

        /// <summary>
        /// These extremes are the markers for "no lower bound" and "no upper bound", which Validate
        /// compares against.
        /// </summary>
        private int _min = Int32.MinValue;
        private int _max = Int32.MaxValue;

        public int Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public int Max
        {
            get { return _max; }
            set { _max = value; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // An empty string skips parsing and validates as 0. A null or non-string value makes
            // the cast throw, and the exception's message is returned as the error.
            int intVal = 0;
            try
            {
                if (((string)value).Length > 0)
                    intVal = Int32.Parse((string)value);
            }
            catch (Exception e)
            {
                return new System.Windows.Controls.ValidationResult(false, e.Message);
            }

            // With Min unset, only the upper limit applies. If both are unset, the int can never
            // exceed Int32.MaxValue, so every parsed value passes. For example, Max 10 and "12"
            // fails.
            if (Min == Int32.MinValue)
            {
                if (intVal > Max)
                {
                    return new ValidationResult(false, String.Format(_mbValueLesser, Max));
                }
            }
            else if (Max == Int32.MaxValue)
            {
                if (intVal < Min)
                {
                    // The lower bound is appended to the resource text rather than substituted
                    // into a placeholder.
                    return new ValidationResult(false, String.Format(_mbValueGreater + Min, new object[] { }));
                }
            }
            else if (intVal < Min || intVal > Max)
            {
                return new ValidationResult(false, String.Format(_mbValueBetween, Min, Max));
            }

            return new ValidationResult(true, null);
        }
    }
}
