/*
 * Entity for one numbered channel of a Device, carrying its controller type, a Method string and a
 * current status row from DeviceChannelStatus.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class DeviceChannel
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public int Channel { get; set; }
        public string Name { get; set; }
        public DeviceControllerTypeEnum Type { get; set; }
        public string Method { get; set; }
        public int DeviceId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Device Device { get; set; }
        public int StatusId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public DeviceChannelStatus Status { get; set; }
        /// <summary>
        /// A channel points to a single CellDeviceChannel row, whereas Cell keeps a list, so each
        /// channel serves at most one cell through this link.
        /// </summary>
        [JsonIgnore]
        [SwaggerIgnore]
        public virtual CellDeviceChannel CellDeviceChannel { get; set; }
    }
}
