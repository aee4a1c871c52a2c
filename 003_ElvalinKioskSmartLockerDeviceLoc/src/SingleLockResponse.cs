/*
 * Reads a one-channel reply where Data[1] is the channel and Data[2] its status; with fewer bytes
 * State keeps its defaults.
 */
namespace Elvalin.Kiosk.SmartLocker.Device.Locks
{
    public class SingleLockResponse : LockResponse
    {
        public SingleLockResponse(byte[] message) : base(message)
        {
            if (this.Data.Length > 2)
            {
                State.Channel = Data[1];
                State.Status = (LockStatusEnum)Data[2];
            }

        }
        public LockState State { get; set; } = new LockState();
    }
}
