/*
 * Lists power settings per antid, and the list starts empty so entries can be added directly.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    public class RfidPower
    {
        public List<UhfPower> power { get; set; }
            = new List<UhfPower>();
    }

    public class UhfPower
    {
        public int antid { get; set; }
        public int power { get; set; }
    }
}
