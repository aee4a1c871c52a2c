/*
 * Wraps a result with typed data and a numeric code; the untyped form fixes T to object.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Responses
{
    public class PlatformResponse<T>
    {
        public T Data { get; set; }

        public int Result { get; set; } = 0;

        [JsonIgnore]
        public bool IsSuccess => Result == 0;
    }

    public class PlatformResponse : PlatformResponse<object>
    {
    }
}
