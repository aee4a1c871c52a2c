/*
 * Holds basic reader facts: a power range from min_power to max_power, ant_num, and freq_list and
 * rfid_list kept as strings.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    public class RfidBasic
    {
        public int min_power {  get; set; }

        public int max_power { get; set; }
        public int ant_num { get; set; }
        public string freq_list { get; set; }
        public string rfid_list { get; set; }
    }
}
