using Elvalin.Kiosk.SmartLocker.Device.Models;

namespace Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models
{
    /// <summary>
    /// 비동기 재고 조회를 지원하는 RFID 장비
    /// </summary>
    public interface ISilionRFIDDevice : IRFIDDevice
    {
        /// <summary>
        /// Starts enrolment through an asynchronous scan rather than a blocking query.
        /// </summary>
        void EnrollItemsAsyncScan();

        /// <summary>
        /// Returns true when the reader accepted the start of an asynchronous inventory.
        /// </summary>
        bool StartAsyncInventory();

        bool StopAsyncInventory();
    }
}
