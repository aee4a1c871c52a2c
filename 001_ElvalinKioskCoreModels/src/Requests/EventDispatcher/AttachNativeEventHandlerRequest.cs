/*
 * Like AttachEventHandlerRequest, but carries a service object and a native call instead of a
 * command.
 */
using Elvalin.Kiosk.Core.Models.Interfaces;

namespace Elvalin.Kiosk.Core.Models.Requests.EventDispatcher
{
    public class AttachNativeEventHandlerRequest
    {
        public string EventName { get; set; }

        public IService Service { get; set; }

        public PlatformNativeCall Handler { get; set; }
    }
}
