/*
 * Decides whether a task action button is shown. It reads a multi-binding of three values: the
 * task's status, a didDashParticipate flag, and the ButtonId of the asking button. Each handled
 * status maps every button to Visible or Collapsed, and for some statuses the flag decides Start,
 * Pause or Cancel. Any input that does not fit the table, including an unknown status or button,
 * ends as Collapsed.
 */
#region

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using TeltaTro.Types;

#endregion

namespace TeltaTro.Controls
{
    /// <summary>
    ///   Converter for transferring Task Status and relevant boolean for whether the real time progress bar has been used to a combination of button to enable/disable user buttons
    /// </summary>
    public sealed class TaskStatusToButtonVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // While bindings are still resolving, the first value can be
            // DependencyProperty.UnsetValue rather than a TaskStatus; every button is then
            // collapsed.
            if (values[0] is TaskStatus)
            {
                // Get input variables
                var status = (TaskStatus) values[0];
                // The binding order is fixed: values[1] must box a bool and values[2] a ButtonId.
                // Other types make these casts throw, and nothing here catches the exception.
                var didDashParticipate = (bool) values[1];
                var btnId = (ButtonId) values[2];

                // Switch based on status
                switch (status)
                {
                    // Queued and Completed share a row: Start and Remove are shown, Pause and
                    // Cancel are hidden.
                    case TaskStatus.Queued:
                    case TaskStatus.Completed:
                        switch (btnId)
                        {
                            case ButtonId.Start:
                                return Visibility.Visible;
                            case ButtonId.Pause:
                                return Visibility.Collapsed;
                            case ButtonId.Cancel:
                                return Visibility.Collapsed;
                            case ButtonId.Remove:
                                return Visibility.Visible;
                        }
                        // A ButtonId not matched by the inner switch breaks out here and reaches
                        // the final Collapsed return; the other status cases do the same.
                        break;
                    // While operating, Pause and Cancel appear only when the flag is true; when it
                    // is false this status shows no buttons at all.
                    case TaskStatus.Operating:
                        switch (btnId)
                        {
                            case ButtonId.Start:
                                return Visibility.Collapsed;
                            case ButtonId.Pause:
                                return didDashParticipate ? Visibility.Visible : Visibility.Collapsed;
                            case ButtonId.Cancel:
                                return didDashParticipate ? Visibility.Visible : Visibility.Collapsed;
                            case ButtonId.Remove:
                                return Visibility.Collapsed;
                        }
                        break;
                    // A paused task offers only Start.
                    case TaskStatus.Paused:
                        switch (btnId)
                        {
                            case ButtonId.Start:
                                return Visibility.Visible;
                            case ButtonId.Pause:
                                return Visibility.Collapsed;
                            case ButtonId.Cancel:
                                return Visibility.Collapsed;
                            case ButtonId.Remove:
                                return Visibility.Collapsed;
                        }
                        break;
                    // Error, Canceled and Initializing behave alike: Remove is always shown, and
                    // Start only when the flag is true.
                    case TaskStatus.Error:
                        switch (btnId)
                        {
                            case ButtonId.Start:
                                return didDashParticipate ? Visibility.Visible : Visibility.Collapsed;
                            case ButtonId.Pause:
                                return Visibility.Collapsed;
                            case ButtonId.Cancel:
                                return Visibility.Collapsed;
                            case ButtonId.Remove:
                                return Visibility.Visible;
                        }
                        break;
                    case TaskStatus.Canceled:
                        switch (btnId)
                        {
                            case ButtonId.Start:
                                return didDashParticipate ? Visibility.Visible : Visibility.Collapsed;
                            case ButtonId.Pause:
                                return Visibility.Collapsed;
                            case ButtonId.Cancel:
                                return Visibility.Collapsed;
                            case ButtonId.Remove:
                                return Visibility.Visible;
                        }
                        break;
                    case TaskStatus.Initializing:
                        switch (btnId)
                        {
                            case ButtonId.Start:
                                return didDashParticipate ? Visibility.Visible : Visibility.Collapsed;
                            case ButtonId.Pause:
                                return Visibility.Collapsed;
                            case ButtonId.Cancel:
                                return Visibility.Collapsed;
                            case ButtonId.Remove:
                                return Visibility.Visible;
                        }
                        break;
                    // Status values outside the six handled cases collapse every button.
                    default:
                        return Visibility.Collapsed;
                }
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Conversion is one-way; a binding that writes back would throw here.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes,
            object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
