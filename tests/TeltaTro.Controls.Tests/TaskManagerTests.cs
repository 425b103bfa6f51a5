/*
 * Checks the task list comparer and the task log dialog using small fake tasks. Each sorting test
 * builds tasks whose times are minute offsets from a fixed base time, sorts them with a
 * TaskComparer set to one column and direction, and compares the resulting name order with an
 * expected one. The log test writes through the dialog view model to a random temp file, reads the
 * lines back and deletes the file even if an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TeltaTro.Controls.ViewModels;
using TeltaTro.Tasks;
using TeltaTro.Types;
using Xunit;
using TaskStatus = TeltaTro.Types.TaskStatus;

namespace TeltaTro.Controls.Tests
{
    public class TaskManagerTests
    {
        /// <summary>
        /// Minimal ITaskBase with a settable name, times and status, which is all the comparer
        /// reads; the event accessors drop handlers, so it never notifies.
        /// </summary>
        private class FakeTask : ITaskBase
        {
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public string Name { get; set; }
            public DateTime StartTime { get; set; }
            public DateTime EndTime { get; set; }
            public TaskStatus CurrentStatus { get; set; }
            public bool IsPauseSupported => true;
            public bool IsCancellationSupported => true;
            public bool ReportsProgress => true;
            public double Progress => 0;
            public IReadOnlyCollection<ITaskMessage> Messages => new ITaskMessage[0];
            public void Start(object parameter) { }
            public Task PauseAsync() => Task.CompletedTask;
            public Task ResumeAsync() => Task.CompletedTask;
            public Task CancelAsync() => Task.CompletedTask;
        }

        /// <summary>
        /// Adds ElapsedTime so a task can report a duration that differs from end minus start,
        /// which shows which value the comparer used.
        /// </summary>
        private class FakeTimedTask : FakeTask, ITimedTask
        {
            public TimeSpan ElapsedTime { get; set; }
        }

        private static readonly DateTime T0 = new DateTime(2024, 1, 1);

        /// <summary>
        /// Start and end are minutes after T0; an unset end equals T0, and status defaults to
        /// Completed.
        /// </summary>
        private static FakeTask NewTask(string name, int start, int end = 0, TaskStatus status = TaskStatus.Completed)
        {
            return new FakeTask { Name = name, StartTime = T0.AddMinutes(start), EndTime = T0.AddMinutes(end), CurrentStatus = status };
        }

        private static List<FakeTask> Order(SortColumn column, ListSortDirection direction, params FakeTask[] tasks)
        {
            var list = tasks.ToList();
            // List.Sort is not stable, so each expected order holds only because the comparer
            // breaks every tie these tests set up.
            list.Sort(new TaskComparer { CurrentSort = column, Direction = direction }.Compare);
            return list;
        }

        private static string Sorted(SortColumn column, ListSortDirection direction, params FakeTask[] tasks)
        {
            return string.Join(",", Order(column, direction, tasks).Select(t => t.Name));
        }

        [Fact]
        public void Status_RanksOperatingFirst_ReversedWhenDescending_EqualStatusNewestFirst()
        {
            var tasks = new[]
            {
                NewTask("init", 0, status: TaskStatus.Initializing), NewTask("error", 0, status: TaskStatus.Error),
                NewTask("canceled", 0, status: TaskStatus.Canceled), NewTask("queued", 0, status: TaskStatus.Queued),
                NewTask("done", 0, status: TaskStatus.Completed), NewTask("paused", 0, status: TaskStatus.Paused),
                NewTask("operating", 0, status: TaskStatus.Operating)
            };
            // Ascending ranks Operating, Paused, Completed, Queued, Canceled, Error, then
            // Initializing; descending is the exact reverse.
            Assert.Equal("operating,paused,done,queued,canceled,error,init", Sorted(SortColumn.CurrentStatus, ListSortDirection.Ascending, tasks));
            Assert.Equal("init,error,canceled,queued,done,paused,operating", Sorted(SortColumn.CurrentStatus, ListSortDirection.Descending, tasks));

            var sameStatus = new[] { NewTask("old", 1), NewTask("new", 5) };
            // Equal status falls back to start time, newest first, and this tie-break does not
            // flip with the direction.
            Assert.Equal("new,old", Sorted(SortColumn.CurrentStatus, ListSortDirection.Ascending, sameStatus));
            Assert.Equal("new,old", Sorted(SortColumn.CurrentStatus, ListSortDirection.Descending, sameStatus));
        }

        [Fact]
        public void Name_SortsOrdinally_EqualNamesByStartTime_InTheChosenDirection()
        {
            var tasks = new[] { NewTask("b", 0), NewTask("a", 2), NewTask("B", 0), NewTask("a", 1) };
            // Ordinal comparison puts "B" before "a"; the two "a" tasks tie on name and follow
            // start minute, 1 then 2 ascending, 2 then 1 descending.
            Assert.Equal(new[] { "B0", "a1", "a2", "b0" }, Order(SortColumn.TaskName, ListSortDirection.Ascending, tasks).Select(t => t.Name + t.StartTime.Minute));
            Assert.Equal(new[] { "b0", "a2", "a1", "B0" }, Order(SortColumn.TaskName, ListSortDirection.Descending, tasks).Select(t => t.Name + t.StartTime.Minute));
        }

        [Fact]
        public void StartAndEndTime_SortInTheChosenDirection_TiesByName_ThenByStartTime()
        {
            var byStart = new[] { NewTask("y", 2), NewTask("z", 1), NewTask("x", 2) };
            // x and y both start at 2 and fall back to name, and descending reverses that
            // tie-break too, giving y before x.
            Assert.Equal("z,x,y", Sorted(SortColumn.StartTime, ListSortDirection.Ascending, byStart));
            Assert.Equal("y,x,z", Sorted(SortColumn.StartTime, ListSortDirection.Descending, byStart));

            var byEnd = new[] { NewTask("late", 0, 9), NewTask("second", 2, 5), NewTask("first", 1, 5) };
            // first and second both end at 5 and are split by name.
            Assert.Equal("first,second,late", Sorted(SortColumn.EndTime, ListSortDirection.Ascending, byEnd));
            Assert.Equal("late,second,first", Sorted(SortColumn.EndTime, ListSortDirection.Descending, byEnd));
        }

        [Fact]
        public void ElapsedTime_UsesTimedTasksElapsedTime_ElseEndMinusStartForBoth()
        {
            // By elapsed time "slow" is longer; by end minus start it is shorter.
            var slow = new FakeTimedTask { Name = "slow", StartTime = T0, EndTime = T0.AddMinutes(1), ElapsedTime = TimeSpan.FromMinutes(9) };
            var fast = new FakeTimedTask { Name = "fast", StartTime = T0, EndTime = T0.AddMinutes(5), ElapsedTime = TimeSpan.FromMinutes(2) };
            // Both tasks are timed, so ElapsedTime (2 and 9) decides rather than end minus start
            // (5 and 1).
            Assert.Equal("fast,slow", Sorted(SortColumn.TimeElapsed, ListSortDirection.Ascending, slow, fast));
            Assert.Equal("slow,fast", Sorted(SortColumn.TimeElapsed, ListSortDirection.Descending, slow, fast));

            var untimed = NewTask("untimed", 0, 3);
            // With an untimed task in the pair, both sides use end minus start: slow is 1 minute
            // and untimed is 3, so slow comes first.
            Assert.Equal("slow,untimed", Sorted(SortColumn.TimeElapsed, ListSortDirection.Ascending, untimed, slow));
        }

        [Fact]
        public void SaveTaskLog_WritesOneLinePerMessageAsTheDialogCopiesIt()
        {
            var info = new TaskMessage("Read 10 rows", T0);
            var warning = new TaskMessage("Column \"Name\" was cut", T0.AddSeconds(1), MessageSeverity.Warning);
            var viewModel = new TaskLogDialogViewModel { TaskName = "Import", TaskMessages = new ITaskMessage[] { info, warning } };
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                viewModel.SaveTaskLog(path);

                // Each line holds the timestamp, the severity, the text in quotes with inner
                // quotes doubled, and a trailing space; the two-argument message is written as
                // Info.
                Assert.Equal(new[]
                {
                    $"{info.TimeStamp}, Info, \"Read 10 rows\" ",
                    $"{warning.TimeStamp}, Warning, \"Column \"\"Name\"\" was cut\" "
                }, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
