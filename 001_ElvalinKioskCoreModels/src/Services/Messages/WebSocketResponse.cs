/*
 * Server-to-client WebSocket envelope with an untyped payload, plus a payload shape carrying an
 * id, a topic and parameters.
 */
using Elvalin.Kiosk.Core.Models.Requests;

namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    /// <summary>
    /// Represents a message sent over a WebSocket connection.
    /// </summary>
    public class WebSocketResponse
    {
        /// <summary>
        /// Serialized under the lowercase key "opcode", as the client envelope is.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("opcode")]
        public ServerSentPackageOpCode OpCode { get; set; }
        public object Data { get; set; }

        public string RequestId { get; set; }
    }

    public class WebsocketMessageData
    {
        public int Id { get; set; }
        public string Topic { get; set; }
        public object Params { get; set; }
    }

}
