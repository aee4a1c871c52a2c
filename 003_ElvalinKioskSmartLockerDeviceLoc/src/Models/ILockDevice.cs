/*
 * Contract for a lock board: readiness and state, opening one, several or all channels, closing
 * one, and reading one or all channel states.
 */
using Elvalin.Kiosk.SmartLocker.Models.Enums;

namespace Elvalin.Kiosk.SmartLocker.Device.Locks.Models
{
    public interface ILockDevice
    {
        bool IsReady { get; }
        DeviceStateEnum State { get; }
        LockResponse OpenAllLocks();
        SingleLockResponse OpenLock(int channelId);
        LockResponse OpenLock(int[] channelId);
        SingleLockResponse CloseLock(int channelId);
        AllLockResponse ReadAllLocks();
        LockStatusEnum GetState(int channelId);
    }
}
