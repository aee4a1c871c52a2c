/*
 * Names a service and an operation to call, with untyped parameters; Service and Operation must be
 * present and non-null in JSON.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Requests
{

    public class PlatformApiCommand
    {
        [JsonProperty(Required = Required.Always)]
        public string? Service { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Operation { get; set; }

        public object Params { get; set; }

    }
}
