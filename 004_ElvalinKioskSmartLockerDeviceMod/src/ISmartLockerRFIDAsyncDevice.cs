/*
 * Contract for a reader that scans in the background; the continuous helper polls
 * EnrollItemsAsyncScan between StartAsyncScan and StopAsyncScan.
 */
using Elvalin.Kiosk.SmartLocker.Models;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public interface ISmartLockerRFIDAsyncDevice
    {
        EnrollItemsRequest EnrollItemsAsyncScan();
        bool StartAsyncScan();
        void StopAsyncScan();
    }
}
