namespace Elvalin.Kiosk.SmartLocker.Device.Locks
{
    /// <summary>
    /// These values are written as the message-type byte of each frame and read back from replies.
    /// </summary>
    public enum MessageType : int
    {
        OpenLock = 0x82,
        ReadSingleLock = 0x83,
        ReadAllLocks = 0x84,
        OpenAllLocks = 0x86,

        OpenFewLocks = 0x87,

        /// <summary>
        /// Usaje zámek v rámci času. nelze jev mezičase zavřít
        /// </summary>
        ChannelKeep = 0x88,
        /// <summary>
        /// Vypnutí zámku v závislosti na čase
        /// </summary>
        ChannelClose = 0x89,

        CloseLock = 0x90,
    }
}
