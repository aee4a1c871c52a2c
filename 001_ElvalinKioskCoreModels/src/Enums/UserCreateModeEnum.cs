/*
 * Three bit-valued modes, 1, 2 and 4. The default value, zero, matches none of them.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum UserCreateModeEnum
    {
        Fail = 1 << 0,
        DoNotTouch = 1 << 1,
        Update = 1 << 2,
    }
}
