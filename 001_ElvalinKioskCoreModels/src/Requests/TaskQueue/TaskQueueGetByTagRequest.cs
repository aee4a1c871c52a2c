/*
 * Selects tasks by tag, filtered by the given task states.
 */
using Elvalin.Kiosk.Core.Models.Enums;

namespace Elvalin.Kiosk.Core.Models.Requests.TaskQueue
{
    public class TaskQueueGetByTagRequest
    {
        public int Tag { get; set; }
        public TaskStateEnum States { get; set; }
    }
}
