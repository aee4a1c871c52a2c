/*
 * Entity for one hardware device: how it is addressed, its optional board address and serial
 * number, its state, its DeviceModel, an optional DeviceProfile and its channels.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class Device
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public DeviceAddressTypeEnum AddressType { get; set; }
        public string? Address { get; set; }
        public int? BoardAddress { get; set; }
        public string? SerialNumber { get; set; }
        public DeviceStateEnum State { get; set; }
        public int DeviceModelId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public DeviceModel DeviceModel { get; set; }
        public int? DeviceProfileId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public DeviceProfile? DeviceProfile { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public virtual List<DeviceChannel>? DeviceChannels{ get; set; }
        /// <summary>
        /// New instances start enabled unless a caller sets the flag otherwise.
        /// </summary>
        public bool Enabled { get; set; } = true;
    }
}
