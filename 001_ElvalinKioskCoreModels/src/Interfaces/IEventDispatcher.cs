/*
 * Event dispatcher contract. Attaching takes a native-handler request and returns an
 * AttachEventHandlerResponse, while detach and raise return nothing. Only detach and raise carry
 * PlatformOperation attributes; AttachNativeEventHandler has none.
 */
using Elvalin.Kiosk.Core.Models.Helpers;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IEventDispatcher
    {
        Responses.EventDispatcher.AttachEventHandlerResponse AttachNativeEventHandler(Requests.EventDispatcher.AttachNativeEventHandlerRequest request);

        [PlatformOperation(description = "Detach event handler")]
        void DetachEventHandler(Requests.EventDispatcher.DetachEventHandlerRequest request);

        [PlatformOperation(description = "Trigger event and send parameters to all attached event handlers")]
        void RaiseEvent(Requests.EventDispatcher.RaiseEventRequest request);
    }
}
