/*
 * Raises the named event with an optional payload of any shape; only the name is required.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Requests.EventDispatcher
{
    public class RaiseEventRequest
    {
        [JsonProperty(Required = Required.Always)]
        public string EventName { get; set; }

        public object Event { get; set; }
    }
}
