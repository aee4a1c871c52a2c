/*
 * Holds a stored tag read: epc, tid, antid and rssi, a time held as a long, and iswhite and cache
 * values.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    public class ResumeTagModel
    {
        public string epc { get; set; }

        public string tid {  get; set; }
        public int antid { get; set; }
        public int rssi { get; set; }
        public long time { get; set; }
        public int iswhite { get; set; }
        public int cache { get; set; }
    }
}
