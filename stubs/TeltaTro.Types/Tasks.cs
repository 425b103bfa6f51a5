// Stand-in for the host program (GIS application): its task framework (tasks, their status and
// messages, and the shared task list that the task manager shows).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;

namespace TeltaTro.Types
{
    /// <summary>
    /// Status of a task. Running and Operating, Complete and Completed are the same status.
    /// </summary>
    public enum TaskStatus
    {
        NotStarted,
        Initializing,
        Queued,
        Running,
        Operating = Running,
        Paused,
        Completed,
        Complete = Completed,
        Canceled,
        Error
    }

    public enum MessageSeverity
    {
        Info,
        Warning
    }

    public interface ITaskMessage
    {
        MessageSeverity Severity { get; }
        string Message { get; }
        DateTime TimeStamp { get; }
    }

    public interface ICommandContract
    {
    }

    public interface ITaskCommand
    {
        ICommandContract Command { get; set; }
        string Name { get; set; }
        string Image { get; set; }
    }

    /// <summary>
    /// A task known to the host's task manager.
    /// </summary>
    public interface ITaskBase : INotifyPropertyChanged
    {
        string Name { get; }
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        TaskStatus CurrentStatus { get; }
        bool IsPauseSupported { get; }
        bool IsCancellationSupported { get; }

        /// <summary>
        /// Whether the task reports its progress as it runs (the real-time progress bar).
        /// </summary>
        bool ReportsProgress { get; }

        /// <summary>
        /// The share of the work done, from 0 to 100.
        /// </summary>
        double Progress { get; }

        IReadOnlyCollection<ITaskMessage> Messages { get; }
        void Start(object parameter);
        Task PauseAsync();
        Task ResumeAsync();
        Task CancelAsync();
    }

    public interface ITimedTask : ITaskBase
    {
        TimeSpan ElapsedTime { get; }
    }

    /// <summary>
    /// An observable collection that also reports each added item.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event EventHandler<T> ItemAdded;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            ItemAdded?.Invoke(this, item);
        }
    }

    /// <summary>
    /// The host's list of tasks.
    /// </summary>
    public static class TeltaTroTasks
    {
        public static ObservableCollectionEx<ITaskBase> InternalTaskCollection { get; } = new ObservableCollectionEx<ITaskBase>();

        public static void Remove(ITaskBase task)
        {
            InternalTaskCollection.Remove(task);
        }
    }

    public static class ObservableCollectionExtensions
    {
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
