/*
 * A time value Now with the info of each listed queue.
 */
namespace Elvalin.Kiosk.Core.Models.Responses.TaskQueue
{
    public class TaskGetInfoResponse
    {
        public long Now { get; set; }

        public TaskGetInfoQueue[] Queues { get; set; }
    }
}
