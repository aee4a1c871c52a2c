/*
 * Holds one whitelist match rule: its match_num, a status string, and the area, start address,
 * length and value to compare.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public class MaskArg
    {
        public int match_num { get; set; }

        public string match_status { get; set; }
        public string match_area { get; set; }
        public int start_addr { get; set; }
        public int match_len { get; set; }
        public string match_value { get; set; }
    }
}
