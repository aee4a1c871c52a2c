/*
 * Three event levels, implicitly 0, 1 and 2; the default value is Info.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public enum DeviceEventTypeEnum
    {
        Info, Warning, Error
    }
}
