/*
 * Reads a reply covering every channel: after the result byte come a channel count and one status
 * byte per channel, each becoming a LockState numbered from 1.
 */
using System;
using System.Collections.Generic;

namespace Elvalin.Kiosk.SmartLocker.Device.Locks
{
    public class AllLockResponse : LockResponse
    {
        public List<LockState> States { get; set; } = new List<LockState>();
        public AllLockResponse(byte[] message) : base(message) {

            if (this.Data.Length > 1 )
            {
                var channelCount = Data[1];
                // With 3 channels, Data must hold exactly 5 bytes, else the constructor throws.
                if (channelCount + 2 != Data.Length) throw new ArgumentException("Invalid message length");

                for (int i = 0; i < channelCount; i++)
                {
                    States.Add(new LockState() { Channel = i + 1, Status = (LockStatusEnum)Data[2 + i] });
                }
            }
        
        }
    
    }
}
