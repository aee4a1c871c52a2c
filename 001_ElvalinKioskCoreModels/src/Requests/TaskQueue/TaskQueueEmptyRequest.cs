/*
 * Carries only the name of the queue to empty.
 */
namespace Elvalin.Kiosk.Core.Models.Requests.TaskQueue
{
    public class TaskQueueEmptyRequest
    {
        public string Queue { get; set; }
    }
}
