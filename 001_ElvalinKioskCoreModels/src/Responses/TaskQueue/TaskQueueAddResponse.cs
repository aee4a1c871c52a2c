/*
 * A task id, with a flag that marks an existing task.
 */
namespace Elvalin.Kiosk.Core.Models.Responses.TaskQueue
{
    public class TaskQueueAddResponse
    {
        public int Id { get; set; }

        public bool ExistingTask { get; set; }
        
    }
}
