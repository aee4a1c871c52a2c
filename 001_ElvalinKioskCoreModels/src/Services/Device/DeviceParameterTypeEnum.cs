/*
 * Type names escaped with @ because they are C# keywords; the implicit values are 0 to 3.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public enum DeviceParameterTypeEnum
    {
        @string, @int, @enum, @bool
    }
}
