/*
 * Contract for RFID enrollment: a one-shot read, or a start, delta and stop sequence returning tag
 * requests, plus SetDevices to supply the devices.
 */
using Elvalin.Kiosk.SmartLocker.Models;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public interface ISmartLockerRFIDDeviceService
    {
        EnrollItemsRequest EnrollItems();
        bool EnrollStart();
        EnrollItemsRequest EnrollStop();
        EnrollItemsRequest EnrollDelta();
        void SetDevices(SmartKioskDeviceInfo[] devices);
    }
}
