/*
 * The base type carries only param_name, enough for a paramget request; the generic subtype adds a
 * typed param_value so the same name can be sent to paramset.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    public class RfidParameterBase
    {
        /// <summary>
        /// نام پارامتر
        /// </summary>
        [JsonProperty("param_name")]
        public RfidParameterName RfidParameterName { get; set; }
    }

    public class RfidParameter<T> : RfidParameterBase
    {
        /// <summary>
        /// مقدار پارامتر
        /// </summary>
        [JsonProperty("param_value")]
        public T RfidParameterValue { get; set; }
    }
}
