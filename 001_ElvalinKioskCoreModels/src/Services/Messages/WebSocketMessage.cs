/*
 * Generic client-to-server WebSocket envelope: an opcode under JSON key "opcode", a typed payload
 * and a request id.
 */
using Elvalin.Kiosk.Core.Models.Requests;

namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public class WebSocketMessage<T>
    {
        [Newtonsoft.Json.JsonProperty("opcode")]
        public ClientSentPacketOpCode OpCode { get; set; }
        public T Data { get; set; }

        public string RequestId { get; set; }
    }
}
