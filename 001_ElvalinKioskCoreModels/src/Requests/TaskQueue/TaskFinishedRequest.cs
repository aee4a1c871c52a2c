/*
 * An untyped task object with parameters, both of any type.
 */
namespace Elvalin.Kiosk.Core.Models.Requests.TaskQueue
{    
    public class TaskFinishedRequest
    {
        public object Task { get; set; }

        public object Params { get; set; }
    }
}
