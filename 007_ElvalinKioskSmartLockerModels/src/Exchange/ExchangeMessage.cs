/*
 * Envelope for exchanged data: a request id, a type tag and an untyped payload.
 */
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeMessage
    {
        /// <summary>
        /// Each new message gets a fresh GUID; Type serializes as the enum name, not its number.
        /// </summary>
        public string RequestId { get; set; } = Guid.NewGuid().ToString();
        [JsonConverter(typeof(StringEnumConverter))]
        public ExchangeMessageTypeEnum Type { get; set; }
        public object Data { get; set; }
    }
}
