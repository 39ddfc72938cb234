/*
 * Creates, updates and reads the status and progress kept for a process, keyed by its process id
 * string.
 */
namespace Reliable.BusinessDomains.TaskFeedback
{
    public interface ITaskFeedbackAccessor
    {
        int CreateAsyncStatus(string processId, int statusCode);
        void UpdateLongRunningTask(string processId, int status, int progress);
        (int LongRunningTask, int Progress) GetLongRunningTasks(string processId);
    }
}
