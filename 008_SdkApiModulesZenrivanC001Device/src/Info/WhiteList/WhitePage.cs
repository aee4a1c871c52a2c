/*
 * Holds one page of whitelist entries: the start_num and end_num bounds, an epc_sum total and the
 * entries themselves.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public  class WhitePage
    {
        public int start_num {  get; set; }
        public int end_num { get; set; }

        public int epc_sum { get; set; }
        public List<WhiteData> data { get; set; }
        = new List<WhiteData>();
    }
}
