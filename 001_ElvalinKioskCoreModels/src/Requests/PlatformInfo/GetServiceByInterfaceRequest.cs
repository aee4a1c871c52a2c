/*
 * An interface name to look up; ThrowOnNull defaults to false when the JSON omits it.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Requests.PlatformInfo
{
    public class GetServiceByInterfaceRequest
    {
        [JsonProperty(Required = Required.Always)]
        public string Interface { get; set; }

        public bool ThrowOnNull { get; set; } = false;
    }
}
