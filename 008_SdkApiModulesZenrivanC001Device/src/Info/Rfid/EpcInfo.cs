/*
 * Wraps a single epc string as a one-field object.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    /// <summary>
    /// EPC数据
    /// </summary>
    public class EpcInfo
    {
        public string epc { get; set; }
    }
}
