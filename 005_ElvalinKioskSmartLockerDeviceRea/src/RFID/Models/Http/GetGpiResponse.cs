/*
 * Adds the array of per-port input states to the common reader response.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    public class GetGpiResponse : Response
    {
        [JsonProperty("result")]
        public GpiInfo[] Result { get; set; }
    }
}
