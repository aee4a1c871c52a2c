using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// Body for setgpo. Several output ports can be changed in one call.
    /// </summary>
    public class SetGpoRequest
    {
        /// <summary>
        /// مجموعه پورت های پشتیبانی شده
        /// </summary>
        [JsonProperty("gpo_states")]
        public GpoState[] GpoStates { get; set; }
    }
}
