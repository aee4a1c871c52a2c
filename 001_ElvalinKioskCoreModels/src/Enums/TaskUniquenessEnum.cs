/*
 * Two bit-valued options, 1 and 2. The enum's default value, zero, names no member.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum TaskUniquenessEnum
    {
        Waiting = 1 << 0,
        WaitingRunning = 1 << 1,
    }
}
