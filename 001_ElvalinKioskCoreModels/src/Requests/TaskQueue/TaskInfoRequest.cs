/*
 * Names a task by its numeric id for an info request.
 */
namespace Elvalin.Kiosk.Core.Models.Requests.TaskQueue
{
    public class TaskInfoRequest
    {
        public int TaskId { get; set; }
    }
}
