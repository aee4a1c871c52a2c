/*
 * Lowercase lifecycle states, numbered 0 to 3 in declaration order.
 */
namespace Elvalin.Kiosk.Core.Models.Monitoring
{
    public enum ProcessStateEnum
    {
        starting,
        started,
        stopping,
        stopped
    }
}
