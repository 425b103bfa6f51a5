/*
 * Orders task rows for a sortable list. The caller sets CurrentSort and Direction, and a sort then
 * calls Compare on pairs of items. Compare reads both tasks' names and start times up front, then
 * compares on the chosen column and breaks ties with a second key: start time, or the name when
 * start time is the primary key. Sorting by status goes through SortByCurrentStatus, which ranks
 * statuses in a fixed order and has its own start-time tie-break.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using TeltaTro.Types;

#endregion

namespace TeltaTro.Controls
{
    /// <summary>
    ///   Comparer to sort Task objects based on the clicked column header and whether source is ascending or descending
    /// </summary>
    public class TaskComparer : IComparer
    {
        /// <summary>
        /// Column to sort on; it must be set before sorting, and a value not handled in Compare's
        /// switch makes every pair compare equal.
        /// </summary>
        public SortColumn CurrentSort;
        /// <summary>
        /// Only Descending reverses the keys in most cases; for the status column the reversal
        /// comes from swapping the arguments passed to SortByCurrentStatus.
        /// </summary>
        public ListSortDirection Direction;
        public int Compare(object x, object y)
        {
            // A null item passes this cast and then fails inside the try below, so it compares
            // equal to everything.
            var task1 = (ITaskBase)x;
            var task2 = (ITaskBase)y;
            int returnVal = 0;
            string task1Name = null, task2Name = null;
            DateTime task1StartTime, task2StartTime;

            // Only Name and StartTime are guarded: if either getter throws, the pair is treated as
            // equal. EndTime, ElapsedTime and CurrentStatus are read later, outside this guard.
            try
            {
                task1Name = task1.Name;
                task2Name = task2.Name;
                task1StartTime = task1.StartTime;
                task2StartTime = task2.StartTime;
            }
            catch
            {
                return 0;
            }


            switch (this.CurrentSort)
            {
                // comparing strings
                case SortColumn.TaskName:
                    // Ordinal comparison is case-sensitive and culture-independent, so "Zeta"
                    // sorts before "alpha". Equal names fall back to start time in the same
                    // direction.
                    returnVal = Direction == ListSortDirection.Descending
                        ? string.Compare(task2Name, task1Name, StringComparison.Ordinal)
                        : string.Compare(task1Name, task2Name, StringComparison.Ordinal);
                    if (returnVal == 0)
                    {
                        returnVal = Direction == ListSortDirection.Descending
                            ? DateTime.Compare(task2StartTime, task1StartTime)
                            : DateTime.Compare(task1StartTime, task2StartTime);
                    }
                    return returnVal;

                // comparing Dates
                case SortColumn.StartTime:
                    // Equal start times fall back to the name, compared the same ordinal way.
                    returnVal = Direction == ListSortDirection.Descending
                        ? DateTime.Compare(task2StartTime, task1StartTime)
                        : DateTime.Compare(task1StartTime, task2StartTime);
                    if (returnVal == 0)
                    {
                        returnVal = Direction == ListSortDirection.Descending
                            ? string.Compare(task2Name, task1Name, StringComparison.Ordinal)
                            : string.Compare(task1Name, task2Name, StringComparison.Ordinal);
                    }
                    return returnVal;

                // comparing Dates
                case SortColumn.EndTime:
                    // Equal end times fall back to start time.
                    returnVal = Direction == ListSortDirection.Descending
                        ? DateTime.Compare(task2.EndTime, task1.EndTime)
                        : DateTime.Compare(task1.EndTime, task2.EndTime);
                    if (returnVal == 0)
                    {
                        returnVal = Direction == ListSortDirection.Descending
                            ? DateTime.Compare(task2StartTime, task1StartTime)
                            : DateTime.Compare(task1StartTime, task2StartTime);
                    }
                    return returnVal;

                // comparing TimeSpan
                case SortColumn.TimeElapsed:
                    // Tasks implementing ITimedTask supply their own ElapsedTime. If either task
                    // in the pair does not, both are measured as EndTime minus StartTime, so the
                    // two values always come from the same kind of measure.
                    var t1Timed = x as ITimedTask;
                    var t2Timed = y as ITimedTask;

                    if ((t1Timed == null) || (t2Timed == null))
                    {
                        // Example, ascending: a task from 10:00 to 10:05 (5 minutes) sorts before
                        // one from 09:00 to 09:30 (30 minutes).
                        returnVal = Direction == ListSortDirection.Ascending
                            ? TimeSpan.Compare(task1.EndTime.Subtract(task1StartTime),
                                task2.EndTime.Subtract(task2StartTime))
                            : TimeSpan.Compare(task2.EndTime.Subtract(task2StartTime),
                                task1.EndTime.Subtract(task1StartTime));
                    }
                    else
                    {
                        returnVal = Direction == ListSortDirection.Ascending
                            ? TimeSpan.Compare(t1Timed.ElapsedTime, t2Timed.ElapsedTime)
                            : TimeSpan.Compare(t2Timed.ElapsedTime, t1Timed.ElapsedTime);
                    }
                    if (returnVal == 0)
                    {
                        returnVal = Direction == ListSortDirection.Descending
                            ? DateTime.Compare(task2StartTime, task1StartTime)
                            : DateTime.Compare(task1StartTime, task2StartTime);
                    }

                    return returnVal;

                // comparing CurrentStatus
                case SortColumn.CurrentStatus:
                    // Descending swaps the pair, which reverses the status ranking; the direction
                    // is also passed so SortByCurrentStatus can orient its start-time tie-break.
                    returnVal = Direction == ListSortDirection.Descending
                        ? SortByCurrentStatus(task2, task1, Direction)
                        : SortByCurrentStatus(task1, task2, Direction);
                    return returnVal;

                default:
                    return returnVal;
            }
        }

        /// <summary>
        /// Ranks statuses as Operating, Paused, Completed, Queued, Canceled, Error, Initializing.
        /// It returns -1 when x's status comes earlier in that order and 1 when y's does. A listed
        /// status always precedes an unlisted one.
        /// </summary>
        private static int SortByCurrentStatus(ITaskBase x, ITaskBase y, ListSortDirection direction)
        {
            TaskStatus t1Status = x.CurrentStatus;
            TaskStatus t2Status = y.CurrentStatus;

            // Equal statuses put the later start first in both directions. Ascending calls
            // Compare(y, x) on task1 and task2. Descending arrives with the tasks swapped and
            // calls Compare(x, y), which is again task2 against task1. For example, with starts of
            // 09:00 and 10:00, the 10:00 task comes first either way.
            if (t1Status == t2Status) //sort by last run date if status is the same
            {
                if (direction == ListSortDirection.Descending)
                {
                    return DateTime.Compare(x.StartTime, y.StartTime);
                }
                return DateTime.Compare(y.StartTime, x.StartTime);
            }
            // sort by status if status is different
            if (t1Status == TaskStatus.Operating)
            {
                return -1;
            }
            if (t2Status == TaskStatus.Operating)
            {
                return 1;
            }
            if (t1Status == TaskStatus.Paused)
            {
                return -1;
            }
            if (t2Status == TaskStatus.Paused)
            {
                return 1;
            }
            if (t1Status == TaskStatus.Completed)
            {
                return -1;
            }
            if (t2Status == TaskStatus.Completed)
            {
                return 1;
            }
            if (t1Status == TaskStatus.Queued)
            {
                return -1;
            }
            if (t2Status == TaskStatus.Queued)
            {
                return 1;
            }
            if (t1Status == TaskStatus.Canceled)
            {
                return -1;
            }
            if (t2Status == TaskStatus.Canceled)
            {
                return 1;
            }
            if (t1Status == TaskStatus.Error)
            {
                return -1;
            }
            if (t2Status == TaskStatus.Error)
            {
                return 1;
            }
            if (t1Status == TaskStatus.Initializing)
            {
                return -1;
            }
            if (t2Status == TaskStatus.Initializing)
            {
                return 1;
            }

            // Reached only when the statuses differ and neither is one of the seven listed.
            return 0;
        }
    }
}
