/*
 * A queue name with the state of each of its tasks.
 */
namespace Elvalin.Kiosk.Core.Models.Responses.TaskQueue
{
    public class TaskGetInfoQueue
    {
        public string Name { get; set; }

        public TaskGetInfoTaskState[] Tasks { get; set; }
    }
}
