/*
 * Offers only the read half of the TaskFeedback accessor of the same name.
 */
namespace Reliable.BusinessDomains.NavigationTrees
{
    public interface ITaskFeedbackAccessor
    {
        (int LongRunningTask, int Progress) GetLongRunningTasks(string processId);
    }
}
