/*
 * A task id paired with its current state.
 */
using Elvalin.Kiosk.Core.Models.Enums;

namespace Elvalin.Kiosk.Core.Models.Responses.TaskQueue
{
    public class TaskStateResponse
    {
        public int TaskId { get; set; }

        public TaskStateEnum State { get; set; }
    }
}
