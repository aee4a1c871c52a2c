/*
 * Subscribes a platform API command to an event name; both must be present and non-null in JSON.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Requests.EventDispatcher
{
    public class AttachEventHandlerRequest
    {
        [JsonProperty(Required = Required.Always)]
        public string EventName { get; set; }

        [JsonProperty(Required = Required.Always)]
        public PlatformApiCommand Handler { get; set; }
    }
}
