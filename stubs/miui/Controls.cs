// Stand-in for the host program (GIS application): its shared WPF helpers and small controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using TeltaTro.MiPro.Controllers;

namespace TeltaTro.MiPro.Controls
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }

    public static class WpfHelper
    {
        /// <summary>
        /// True when the two values differ by less than a millionth.
        /// </summary>
        public static bool DoublesEqual(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < 1e-6;
        }

        /// <summary>
        /// Converts a size in points (1/72 inch) to WPF device-independent pixels (1/96 inch).
        /// </summary>
        public static double PointsToWpfPixels(double points)
        {
            return points * 96.0 / 72.0;
        }
    }

    public static class MiVisualTreeHelper
    {
        /// <summary>
        /// Returns the first descendant of type <typeparamref name="T"/>, depth first, or null.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var found = child as T ?? FindChild<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    /// <summary>
    /// An observable collection whose change notifications can be held back and sent as one reset.
    /// </summary>
    public class FastObservableCollection<T> : ObservableCollection<T>
    {
        private bool _suspended;

        public void SuspendCollectionChangeNotification()
        {
            _suspended = true;
        }

        public void NotifyChanges()
        {
            _suspended = false;
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!_suspended)
                base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (!_suspended)
                base.OnPropertyChanged(e);
        }
    }

    /// <summary>
    /// The background picture of the host's start windows; the stand-in has no picture.
    /// </summary>
    public class GartaTixBackGroundImage : Image
    {
    }

    /// <summary>
    /// A MapBasic window's view, as its controller sees it.
    /// </summary>
    public interface IMapBasicView
    {
        void SetFont(string fontFamily, double fontSize, bool italic, bool bold, Color fgColor);
    }
}
