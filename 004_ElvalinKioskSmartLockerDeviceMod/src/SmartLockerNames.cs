/*
 * String constants shared across the module: a service name, an interface key, and dotted event
 * names for item insertion and extraction, lock opening and closing, session start, failed start
 * and end, card reads, and inventory start and finish.
 */
namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public class SmartLockerNames
    {
        public const string COMMON_SERVICE = "SmartLockerSevice";
        public const string INTERFACE_RFID = "INTERFACE_RFID";
        public const string EVENT_ITEM_EXTRACT = "smartlocker.item.extract";
        public const string EVENT_ITEM_INSERT = "smartlocker.item.insert";
        public const string EVENT_LOCK_OPEN = "smartlocker.lock.open";
        public const string EVENT_LOCK_CLOSE = "smartlocker.lock.close";
        public const string EVENT_SESSION_START = "smartlocker.session.start";
        public const string EVENT_SESSION_START_FAILED = "smartlocker.session.start.failed";
        public const string EVENT_SESSION_END = "smartlocker.session.end";
        public const string EVENT_CARD_READ = "smartlocker.card.read";
        public const string EVENT_INVENTORY_START = "smartlocker.inventory.start";
        public const string EVENT_INVENTORY_FINISH = "smartlocker.inventory.finish";
    }
}
