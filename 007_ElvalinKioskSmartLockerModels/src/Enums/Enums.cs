/*
 * Enumerations for device addressing, controller kinds and state, exchange message kinds, item
 * moves, run mode, session status and session inventory mode.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Enums {

    public enum DeviceAddressTypeEnum
    {
        Ethernet = 0,
        Serial = 1
    }

    public enum DeviceControllerTypeEnum
    {
        RFID = 0,
        Lock = 1
    }

    public enum DeviceStateEnum
    {
        Unknown = 0,
        Online = 1,
        Offline = 2,
        Error = 3
    }

    public enum ExchangeMessageTypeEnum
    {
        InventoryRequest = 0,
        GoodsRequest = 1,
        ConfigRequest = 2,
        InventoryResponse = 3,
        GoodsResponse = 4,
        ConfigResponse = 5,
        SingleGoodResponse = 6,
        SingleGoodDeleted = 7,
        UsersRequest = 8,
        UsersResponse = 9,
        SessionResponse = 10,
        SingleUserResponse = 11,
        SingleUserDeleted = 12,
        SessionStartRequest = 13,
        SessionStartResponse = 14,
        SessionStopRequest = 15,
        SessionStopResponse = 16,
        InventoryDeltaRequest = 17,
        InventoryDeltaResponse = 18
    }

    public enum ItemOperationEnum
    {
        Extract = 0, 
        Insert = 1
    }
    
    public enum RunModeEnum
    {
        Kiosk = 0, 
        Standalone = 1
    }

    public enum SessionStatusEnum
    {
        /// <summary>
        /// Values do not follow lifecycle order: OpenPending is 3 while Opened is 1. Numeric
        /// comparison cannot rank statuses.
        /// </summary>
        Closed = 0, 
        Opened = 1, 
        ClosePending = 2, 
        OpenPending = 3,
        Failed = 4
    }

    public enum SessionInventoryMode
    {
        /// <summary>
        /// Numbering starts at 1, so a default or unset value of 0 matches no member.
        /// </summary>
        OnStartStop = 1,
        Continuous = 2
    }


}
