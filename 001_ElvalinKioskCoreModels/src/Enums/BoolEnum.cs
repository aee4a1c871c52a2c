/*
 * Boolean stored with a short underlying type: False = 0, True = 1.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum BoolEnum : short
    {
        False = 0,

        True = 1
    }
}
