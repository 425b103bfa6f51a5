/*
 * Chooses a progress-bar brush for a task from a multi-binding of its status, its message
 * collection and an Image control. Brushes are looked up by key in ResourceDictionary, which must
 * be set before the first conversion. Any warning message takes priority over the status and also
 * swaps the image to a warning icon. Otherwise the status picks the brush, and any failure falls
 * back to the cancelled brush.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using TeltaTro.Types;

#endregion

namespace TeltaTro.Controls
{
    public sealed class TaskStatusToProgressBarColor : IMultiValueConverter
    {
        /// <summary>
        /// Must hold the four brush keys used below: ProgressBarWarningBrush,
        /// ProgressBarRunningBrush, ProgressBarCancelledBrush and ProgressBarPausedBrush.
        /// </summary>
        private System.Windows.ResourceDictionary _resourceDictionary;

        public System.Windows.ResourceDictionary ResourceDictionary
        {
            get { return _resourceDictionary; }
            set { _resourceDictionary = value; }
        }


        // convert color based on task status
        // if the task has failed for any reason (error or canceled) display the cancelled brush
        // if the task is queued or running, display the running brush
        // if the task is paused, display the paused brush
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (values[0] is TaskStatus)
                {
                    var status = (TaskStatus) values[0];

                    // values[1] must be an IReadOnlyCollection<ITaskMessage>; a null or other type
                    // gives null from the as-cast, the List constructor throws, and the catch
                    // returns the cancelled brush. When a warning exists, values[2] must be an
                    // Image, whose Source is replaced as a side effect before the warning brush is
                    // returned.
                    if (new List<ITaskMessage>(values[1] as IReadOnlyCollection<ITaskMessage>).Any(x => x.Severity == MessageSeverity.Warning))
                    {
                        ((Image)values[2]).Source = new BitmapImage(new Uri("pack://application:,,,/TeltaTro.StyleResources;component/Images/Tasks/jobWarnings_16x16.png"));
                        return _resourceDictionary["ProgressBarWarningBrush"];
                    }
                    
                    switch (status)
                    {
                        case TaskStatus.Initializing:
                        case TaskStatus.Queued:
                        case TaskStatus.Operating:
                            return _resourceDictionary["ProgressBarRunningBrush"];
                        case TaskStatus.Error:
                        case TaskStatus.Canceled:
                            return _resourceDictionary["ProgressBarCancelledBrush"];
                        case TaskStatus.Paused:
                            return _resourceDictionary["ProgressBarPausedBrush"];
                        // Completed shares the warning brush with any status not listed.
                        case TaskStatus.Completed:
                            return _resourceDictionary["ProgressBarWarningBrush"];
                        default:
                            return _resourceDictionary["ProgressBarWarningBrush"];
                    }
                }
            }
            catch
            {
                // Missing or mistyped binding values end here, including fewer than three values
                // or a third value that is not an Image.
                return _resourceDictionary["ProgressBarCancelledBrush"];
            }

            return _resourceDictionary["ProgressBarCancelledBrush"];
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
            object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
