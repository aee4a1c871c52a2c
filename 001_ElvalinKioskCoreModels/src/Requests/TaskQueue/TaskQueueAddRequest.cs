/*
 * Creates a queue with a name, a worker limit and a stack size.
 */
namespace Elvalin.Kiosk.Core.Models.Requests.TaskQueue
{
    public class TaskQueueAddRequest
    {
        public string Name { get; set; }

        public int MaxWorkers { get; set; }

        public int StackSize { get; set; }
    }
}
