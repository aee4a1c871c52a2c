/*
 * Platform initialization states numbered 0 to 2 in declared order.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum PlatfomStateEnum
    {
        UnInitilized,

        Initializing,

        Initialized
    }
}
