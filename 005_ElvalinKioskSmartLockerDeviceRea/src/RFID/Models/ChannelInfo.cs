using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    /// <summary>
    /// State and tags of one numbered reader channel.
    /// </summary>
    public class ChannelInfo
    {
        public ChannelInfo() { }

        /// <summary>
        /// Идентификатор канала
        /// </summary>
        public int ChannelId { get; set; }
        /// <summary>
        /// Состояние канала
        /// </summary>
        public RfidChannelStateEnum State { get; set; }
        /// <summary>
        /// Список RFID Tag
        /// </summary>
        public TagInfo[] Tags { get; set; } = new TagInfo[0];
    }
}
