/*
 * Names the handler to detach by the id that AttachEventHandlerResponse returned.
 */
namespace Elvalin.Kiosk.Core.Models.Requests.EventDispatcher
{
    public class DetachEventHandlerRequest
    {
        public int ConnectionId { get; set; }
    }
}
