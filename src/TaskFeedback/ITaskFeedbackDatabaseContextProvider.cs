/*
 * Hands out a task-feedback context for each call, and callers dispose it.
 */
namespace Reliable.DataPersistence.TaskFeedback
{
    public interface ITaskFeedbackDatabaseContextProvider
    {
        ITaskFeedbackDatabaseContext GetContextForNewThread();
    }
}
