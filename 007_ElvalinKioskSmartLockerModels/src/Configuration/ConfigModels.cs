/*
 * Plain settable option classes with no logic, shaped to be filled from configuration: host key
 * and certificate, cell layout, support contacts, a storage path, a free-form profile value map,
 * and device models described by their channels.
 */
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using System.Collections.Generic;

namespace Elvalin.Kiosk.SmartLocker.Models.Configuration
{
    public class KioskHostOptions
    {
        public string? Key { get; set; }
        public string? Certificate { get; set; }
    }

    public class CellConfig
    {
        public string? Name { get; set; }
        public string? Dimension { get; set; }
        public int PositionLeft { get; set; }
        public int PositionTop { get; set; }
    }

    public class SupportInformation
    {
        public string? LockerNumber { get; set; }
        public string? SupportPhone { get; set; }
    }

    public class StorageOptions 
    {
        public string? Path { get; set; }
    }
    public class ProfileConfig
    {
        public Dictionary<string, object>? Values { get; set; }
    }

    public class DeviceModelConfig
    {
        public string Name { get; set; }
        public string Vendor { get; set; }
        public IList<DeviceChannelInfo> Channels { get; set; }
    }

    /// <summary>
    /// One channel group of a device model: Count channels that share one controller Type, RFID or
    /// lock, plus a Method string.
    /// </summary>
    public class DeviceChannelInfo
    {
        public int Count { get; set; }
        public DeviceControllerTypeEnum Type { get; set; }
        public string Method { get; set; }
    }
}
