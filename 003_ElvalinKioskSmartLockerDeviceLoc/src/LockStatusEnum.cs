namespace Elvalin.Kiosk.SmartLocker.Device.Locks
{
    /// <summary>
    /// Backed by int so that Unknown can be -1, a value no reply byte can produce.
    /// </summary>
    public enum LockStatusEnum : int
    {
        /// <summary>
        /// Zámek je otevřen
        /// </summary>
        Open = 0,
        /// <summary>
        /// Zámek je zavřen
        /// </summary>
        Close = 1,
        /// <summary>
        /// Zámek je v chybovém stavu lze jej otevřít
        /// </summary>
        LockCross = 0xff,
        /// <summary>
        /// Zámek nelze přečýst
        /// </summary>
        Unknown = -1
    }
}
