/*
 * Holds a single whitelist entry, identified by its epc string.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public class WhiteData
    {
        public string epc { get; set; }
    }
}
