/*
 * Holds one channel's number and status parsed from a board reply.
 */
namespace Elvalin.Kiosk.SmartLocker.Device.Locks
{
    public class LockState
    {
        public int Channel { get; set; }
        public LockStatusEnum Status { get; set; }
    }
}
