/*
 * Returns the id that a later DetachEventHandlerRequest uses.
 */
namespace Elvalin.Kiosk.Core.Models.Responses.EventDispatcher
{
    public class AttachEventHandlerResponse
    {
        public int ConnectionId { get; set; }
    }
}
