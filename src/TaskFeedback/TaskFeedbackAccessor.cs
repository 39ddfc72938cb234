/*
 * Records and reads the progress of long-running work, keyed by a process id. Each public method
 * gets its own context from the provider and disposes it on return. A process is one AsyncStatus
 * row plus an AsyncTask row linked to it through AsyncStatusId. The task's Status holds a status
 * code, and its Data holds the progress as text. Reads and updates both go through
 * QueryTaskForProcess, which finds the status by process id and then the first task linked to it.
 */
using System.Linq;
using Reliable.BusinessDomains.NavigationTrees;
using Reliable.BusinessDomains.TaskFeedback;
using RCWebViewDBLibrary.Models;

namespace Reliable.DataPersistence.TaskFeedback
{
    public class TaskFeedbackAccessor : Reliable.BusinessDomains.TaskFeedback.ITaskFeedbackAccessor, Reliable.BusinessDomains.NavigationTrees.ITaskFeedbackAccessor
    {
        private readonly ITaskFeedbackDatabaseContextProvider databaseContextProvider;

        public TaskFeedbackAccessor(ITaskFeedbackDatabaseContextProvider databaseContextProvider)
        {
            this.databaseContextProvider = databaseContextProvider;
        }

        public int CreateAsyncStatus(string processId, int statusCode)
        {
            using (ITaskFeedbackDatabaseContext db = databaseContextProvider.GetContextForNewThread())
            {
                AsyncStatus stat = new AsyncStatus
                {
                    ProcessId = processId,
                    Abort = false,
                    Count = 1
                };

                db.AddAsyncStatus(stat);
                // The first save comes before the task is built, so that stat.Id, which is copied
                // into AsyncStatusId, belongs to the inserted row.
                db.SaveChanges();

                AsyncTask task = new AsyncTask
                {
                    AsyncStatusId = stat.Id,
                    Data = string.Empty,
                    Error = string.Empty,
                    Status = statusCode,
                };

                db.AddAsyncTask(task);
                db.SaveChanges();

                // The task's id is read after the second save and returned to the caller.
                return task.Id;
            }
        }

        public (int LongRunningTask, int Progress) GetLongRunningTasks(string processId)
        {
            // These defaults are returned when no status or task exists for the process id: status
            // -1 and progress 0.
            int statusCode = -1;
            int progress = 0;
            using (ITaskFeedbackDatabaseContext db = databaseContextProvider.GetContextForNewThread())
            {
                AsyncTask task = QueryTaskForProcess(db, processId);

                if (task != null)
                {
                    // A null Status is also reported as -1.
                    statusCode = task.Status ?? -1;
                    if (! string.IsNullOrEmpty(task.Data))
                    {
                        // If Data is not an integer, progress stays 0, because TryParse sets its
                        // out value to 0 when it fails.
                        int.TryParse(task.Data, out progress);
                    }
                }
            }

            return (statusCode, progress);
        }

        public void UpdateLongRunningTask(string processId, int status, int progress)
        {
            using (ITaskFeedbackDatabaseContext db = databaseContextProvider.GetContextForNewThread())
            {
                AsyncTask task = QueryTaskForProcess(db, processId);
                // If the process has no status or task, nothing is written.
                if (task != null)
                {
                    task.Data = progress.ToString();
                    task.Status = status;

                    // AddAsyncTask inserts only rows whose Id is 0, so a task loaded from the
                    // database is not inserted again. SaveChanges then writes the edited fields.
                    db.AddAsyncTask(task);
                    db.SaveChanges();
                }
            }
        }

        private AsyncTask QueryTaskForProcess(ITaskFeedbackDatabaseContext context, string processId)
        {
            // If several status rows share the process id, the first one returned is used.
            var stat = context.AsyncStatus().FirstOrDefault(status => status.ProcessId == processId);
            if (stat == null)
            {
                return null;
            }
            return context.AsyncTasks().FirstOrDefault(task => task.AsyncStatusId == stat.Id);
        }
    }
}
