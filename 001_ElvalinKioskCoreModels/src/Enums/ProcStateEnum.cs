/*
 * Processing states with explicit values, where Idle = 0 is the default.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum ProcStateEnum
    {
        Idle = 0,

        Stopped = 1,

        Processing = 2
    }
}
