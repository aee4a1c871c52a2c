/*
 * Adds a required value to the key request; both must be present and non-null in JSON.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Requests.Cache
{
    public class CacheSetKeyRequest : CacheGetKeyRequest
    {
        [JsonProperty(Required = Required.Always)]
        public string Value { get; set; }
    }
}
