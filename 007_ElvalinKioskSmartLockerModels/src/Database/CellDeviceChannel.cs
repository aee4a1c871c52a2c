/*
 * Join row pairing one Cell with one DeviceChannel by their ids; a Cell holds a list of these,
 * while a DeviceChannel references a single one.
 */
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class CellDeviceChannel
    {
        public int CellId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Cell Cell { get; set; }
        public int DeviceChannelId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public DeviceChannel DeviceChannel { get; set; }
    }
}
