// Stand-in for the host program (GIS application): its task framework (tasks, their status and
// messages, the shared task list that the task manager shows, and a task that runs for a set time).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Threading;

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
    /// A host task that runs for a set time. A new task is queued; Start runs it from the beginning,
    /// Pause, Resume and Cancel change its status, and each change adds a message to its log. While it
    /// runs, a timer on the thread that made it moves its elapsed time and progress on, until its time
    /// is up and it completes.
    /// </summary>
    public class TimedTask : ITimedTask
    {
        private readonly List<ITaskMessage> _messages = new List<ITaskMessage>();
        private readonly Stopwatch _watch = new Stopwatch();
        private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(250) };
        private readonly TimeSpan _duration;

        public TimedTask(string name, TimeSpan duration)
        {
            Name = name;
            _duration = duration;
            _timer.Tick += (s, e) => Step();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }
        public DateTime StartTime { get; private set; }
        public DateTime EndTime { get; private set; }
        public TaskStatus CurrentStatus { get; private set; } = TaskStatus.Queued;
        public bool IsPauseSupported => true;
        public bool IsCancellationSupported => true;
        public bool ReportsProgress => true;
        public double Progress => Math.Min(100, 100 * ElapsedTime.TotalMilliseconds / _duration.TotalMilliseconds);
        public TimeSpan ElapsedTime => _watch.Elapsed;
        public IReadOnlyCollection<ITaskMessage> Messages => _messages.AsReadOnly();

        public void Start(object parameter)
        {
            StartTime = DateTime.Now;
            EndTime = default(DateTime);
            _watch.Reset();
            Changed(nameof(StartTime), nameof(EndTime), nameof(ElapsedTime), nameof(Progress));
            SetStatus(TaskStatus.Running, "Started");
        }

        public Task PauseAsync()
        {
            if (CurrentStatus == TaskStatus.Running)
                SetStatus(TaskStatus.Paused, "Paused");
            return Task.CompletedTask;
        }

        public Task ResumeAsync()
        {
            if (CurrentStatus == TaskStatus.Paused)
                SetStatus(TaskStatus.Running, "Resumed");
            return Task.CompletedTask;
        }

        public Task CancelAsync()
        {
            if (CurrentStatus == TaskStatus.Running || CurrentStatus == TaskStatus.Paused)
                End(TaskStatus.Canceled, "Canceled");
            return Task.CompletedTask;
        }

        private void Step()
        {
            if (_watch.Elapsed >= _duration)
                End(TaskStatus.Completed, "Completed");
            Changed(nameof(ElapsedTime), nameof(Progress));
        }

        private void End(TaskStatus status, string message)
        {
            EndTime = DateTime.Now;
            Changed(nameof(EndTime));
            SetStatus(status, message);
        }

        /// <summary>
        /// The clock and the timer run only while the task is running.
        /// </summary>
        private void SetStatus(TaskStatus status, string message)
        {
            CurrentStatus = status;
            if (status == TaskStatus.Running)
            {
                _watch.Start();
                _timer.Start();
            }
            else
            {
                _watch.Stop();
                _timer.Stop();
            }
            _messages.Add(new LogMessage(message));
            Changed(nameof(CurrentStatus), nameof(Messages));
        }

        private void Changed(params string[] propertyNames)
        {
            foreach (var propertyName in propertyNames)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private class LogMessage : ITaskMessage
        {
            public LogMessage(string message)
            {
                Message = message;
                TimeStamp = DateTime.Now;
            }

            public MessageSeverity Severity => MessageSeverity.Info;
            public string Message { get; }
            public DateTime TimeStamp { get; }
        }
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
