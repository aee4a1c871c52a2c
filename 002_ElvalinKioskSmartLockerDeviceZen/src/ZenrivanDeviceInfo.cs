/*
 * Describes a locker board device, deriving its reported status from an attached driver object
 * that is kept out of JSON serialization.
 */
using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Device.Zenrivan.Services;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Zenrivan
{
    public class ZenrivanDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// Ready while the board driver is ready, Error otherwise.
        /// </summary>
        public DeviceStatusEnum Status => ZenrivanDevice != null && ZenrivanDevice.IsReady
            ? DeviceStatusEnum.Ready : DeviceStatusEnum.Error;

        public bool Activated { get; set; }

        /// <summary>
        /// Not written to JSON; while it is null, Status reports Error.
        /// </summary>
        [JsonIgnore]
        public ZenrivanDevice? ZenrivanDevice { get; set; }
    }
}
