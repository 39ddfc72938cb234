/*
 * Wraps the accessor returned by the accessor provider in a new TaskFeedbackDatabaseContext on
 * each call. Disposing that context disposes the accessor, so the caller owns its cleanup.
 */
using RCWebViewDBLibrary.Database_Accessors;

namespace Reliable.DataPersistence.TaskFeedback
{
    public class TaskFeedbackDatabaseContextProvider : ITaskFeedbackDatabaseContextProvider
    {
        private readonly IDatabaseAccessorProvider databaseAccessorProvider;

        public TaskFeedbackDatabaseContextProvider(IDatabaseAccessorProvider databaseAccessorProvider)
        {
            this.databaseAccessorProvider = databaseAccessorProvider;
        }

        public ITaskFeedbackDatabaseContext GetContextForNewThread()
        {
            return new TaskFeedbackDatabaseContext(databaseAccessorProvider.GetDatabaseAccessor());
        }
    }
}
