/*
 * Contract for a disposable unit of work over async status and task records: callers add or query
 * rows, then call SaveChanges to commit them.
 */
using System;
using System.Linq;
using RCWebViewDBLibrary.Models;

namespace Reliable.DataPersistence.TaskFeedback
{
    public interface ITaskFeedbackDatabaseContext : IDisposable
    {
        void AddAsyncStatus(AsyncStatus item);
        void AddAsyncTask(AsyncTask item);

        IQueryable<AsyncStatus> AsyncStatus();
        IQueryable<AsyncTask> AsyncTasks();
        void SaveChanges();
    }
}
