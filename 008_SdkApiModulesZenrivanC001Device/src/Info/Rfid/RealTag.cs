/*
 * Holds one tag read: epc, antid, rssi and tid, plus iswhite, tag_locate, run_state and read
 * values, all kept as integers.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    public  class RealTag
    {
        public string epc { get; set; }
        public int antid { get; set; }
        public int rssi { get; set; }
        public string tid { get; set; }

        public int iswhite { get; set; }
        public int tag_locate { get; set; }
        public int run_state { get; set; }
        public int read { get; set; }
    }
}
