/*
 * Holds custom read settings for one antid: a read_mode, a match filter given by area, address,
 * bit length and data, and a reserve block given by address and length. Both nested objects start
 * allocated, so their fields can be set directly.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    public class RfidCustom
    {
        public int antid {  get; set; }
        public int read_mode { get; set; }

        public MatchTag match { get; set; }
            = new MatchTag();

        public ReserveTag reserve { get; set; }
            = new ReserveTag();
    }

    public class MatchTag
    {
        public int match_area {  get; set; }
        public int match_addr { get; set; }
        public int match_bit_len { get; set; }
        public string match_data { get; set; }

    }
    public class ReserveTag
    {
        public int addr { get; set; }
        public int len { get; set; }
    }
}
