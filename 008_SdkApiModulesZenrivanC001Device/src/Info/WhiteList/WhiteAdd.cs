/*
 * Carries the whitelist entries to add, and the list starts empty.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public  class WhiteAdd
    {
        public List<WhiteData> data { get; set; }
        = new List<WhiteData>();
    }
}
