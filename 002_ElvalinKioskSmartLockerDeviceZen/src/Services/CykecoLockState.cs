/*
 * Adds a last-opened timestamp to the base lock state.
 */
using System;
using Elvalin.Kiosk.SmartLocker.Device.Locks;

namespace Elvalin.Kiosk.SmartLocker.Device.Zenrivan.Services
{
    public class CykecoLockState : LockState
    {
        /// <summary>
        /// Stays DateTime.MinValue until a caller assigns it.
        /// </summary>
        public DateTime LastOpen { get; set; } = DateTime.MinValue;
    }
}
