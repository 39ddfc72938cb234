/*
 * Implements the task-feedback context on top of a database accessor. Inserts are queued with
 * InsertOnSubmit and are written only when SaveChanges calls SubmitChanges. Disposing the context
 * also disposes the accessor.
 */
using System.Linq;
using RCWebViewDBLibrary.Models;
using RCWebViewDBLibrary.Database_Accessors;

namespace Reliable.DataPersistence.TaskFeedback
{
    public class TaskFeedbackDatabaseContext : ITaskFeedbackDatabaseContext
    {
        private readonly IDatabaseAccessor databaseAccessor;

        public TaskFeedbackDatabaseContext(IDatabaseAccessor databaseAccessor)
        {
            this.databaseAccessor = databaseAccessor;
        }

        public void AddAsyncStatus(AsyncStatus item)
        {
            databaseAccessor.Database.AsyncStatus.InsertOnSubmit(item);
        }

        public void AddAsyncTask(AsyncTask item)
        {
            // An Id of 0 marks a new row. Rows with any other Id are left alone, which lets
            // callers pass in a loaded task without inserting it twice.
            if (item.Id == 0)
            {
                databaseAccessor.Database.AsyncTasks.InsertOnSubmit(item);
            }
        }

        public IQueryable<AsyncStatus> AsyncStatus()
        {
            return databaseAccessor.Database.GetTable<AsyncStatus>();
        }

        public IQueryable<AsyncTask> AsyncTasks()
        {
            return databaseAccessor.Database.GetTable<AsyncTask>();
        }


        public void Dispose()
        {
             databaseAccessor.Dispose();
        }

        public void SaveChanges()
        {
            databaseAccessor.SubmitChanges();
        }
    }
}
