/*
 * Task states as single-bit values, so masks can combine them; None is zero.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum TaskStateEnum
    {
        None = 0,
        Waiting = 1 << 0,
        Running = 1 << 1,
        Cancelling = 1 << 2,
        Success = 1 << 3,
        Failed = 1 << 4,
    }
}
