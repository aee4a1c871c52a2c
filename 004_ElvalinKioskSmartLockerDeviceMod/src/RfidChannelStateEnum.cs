/*
 * Two-valued channel state; Offline is the first member, so it is the default value.
 */
namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public enum RfidChannelStateEnum
    {
        Offline,
        Online
    }
}
