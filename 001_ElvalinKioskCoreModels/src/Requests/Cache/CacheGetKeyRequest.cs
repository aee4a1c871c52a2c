/*
 * Names a cache key; JSON without a non-null Key fails to deserialize.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Requests.Cache
{
    public class CacheGetKeyRequest
    {
        [JsonProperty(Required = Required.Always)]
        public string Key { get; set; }
    }
}
