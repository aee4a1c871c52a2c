/*
 * A task with its state and times: when it is due to run, plus nullable start and finish times.
 */
using Elvalin.Kiosk.Core.Models.Enums;

namespace Elvalin.Kiosk.Core.Models.Responses.TaskQueue
{
    public class TaskGetInfoTaskState
    {
        public TaskGetInfoTask Task { get; set; }

        public TaskStateEnum State { get; set; }

        public long RunAt { get; set; }

        public long? Started { get; set; }

        public long? Finished { get; set; }
    }
}
