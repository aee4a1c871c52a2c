/*
 * A task's id, name and options, with the number of times it has been retried.
 */
using Elvalin.Kiosk.Core.Models.Requests.TaskQueue;

namespace Elvalin.Kiosk.Core.Models.Responses.TaskQueue
{
    public class TaskGetInfoTask
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public TaskOptions Options { get; set; }

        public int Retried { get; set; }
    }
}
