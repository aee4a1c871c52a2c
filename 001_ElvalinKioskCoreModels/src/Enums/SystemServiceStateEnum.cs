/*
 * System service states with implicit values from Stopped = 0 upward.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum SystemServiceStateEnum
    {
        Stopped,

        Running,

        StartPending,

        StopPending
    }
}
