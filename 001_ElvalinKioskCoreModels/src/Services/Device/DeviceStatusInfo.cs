/*
 * Current status of one device, found by its serial number: a status value and message, events and
 * named counters.
 */
using Elvalin.Kiosk.Core.Models.Data;

namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public class DeviceStatusInfo
    {
        /// <summary>
        /// The only constructor takes the serial number; status, message, events and counters keep
        /// their defaults until set.
        /// </summary>
        public DeviceStatusInfo(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        public string SerialNumber { get; set; }

        public DeviceStatusEnum Status { get; set; }

        public string StatusMessage { get; set; }

        public DeviceEvent[] Events { get; set; }

        public KeyValue[] Counters { get; set; }

    }
}
