/*
 * Lookup entity for one channel status of a device controller type: its state enum, an integer
 * DeviceStateValue, a Default flag and an action name.
 */
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using System.ComponentModel.DataAnnotations;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class DeviceChannelStatus
    {
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public DeviceControllerTypeEnum DeviceType { get; set; }
        public DeviceChannelStateEnum State { get; set; }
        public int DeviceStateValue { get; set; }
        public bool Default { get; set; }
        public string ActionName { get; set; }
    }
}
