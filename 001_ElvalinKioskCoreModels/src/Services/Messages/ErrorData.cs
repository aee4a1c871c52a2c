/*
 * Error payload for Newtonsoft.Json; the message travels under the JSON key "msg".
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public class ErrorData
    {
        [JsonProperty]
        public ErrorCode Code { get; set; }
        [JsonProperty("msg")]
        public string Message { get; set; }
    }

}
