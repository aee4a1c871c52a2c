/*
 * Device states numbered 0 to 8 in order; a default value reads as Unknown.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public enum DeviceStatusEnum
    {
        Unknown,
        Ready,
        Busy,
        Warning,
        Error,
        Offline,
        Installed,
        Prepared,
        UnPrepared,
    }
}
