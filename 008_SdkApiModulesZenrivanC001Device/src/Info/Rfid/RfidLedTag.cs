/*
 * Holds settings for a tag read on an antid that is stored as a string of at least eight
 * characters, with a read_time, a match filter whose data is a list of strings, and a reserve
 * block.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    public class RfidLedTag
    {
        private string _antid;
        public string antid
        {
            get
            {
                return _antid;
            }
            set
            {
                // Pads the value on the left with zeros until it has at least 8 characters, so
                // "12" becomes "00000012". Longer values are stored unchanged, and a null value
                // throws.
                while (value.Length < 8)
                {
                    value = "0" + value;
                }
                _antid = value;
            }
        }
        public int read_time { get; set; }

        public TagMatch match { get; set; }
            = new TagMatch();

        public TagReserve reserve { get; set; }
            = new TagReserve();
    }

    public class TagMatch
    {
        public int match_area {  get; set; }
        public int match_addr { get; set; }
        public List<string> match_data { get; set; }=new List<string>();
    }

    public class TagReserve
    {
        public int addr {  get; set; }

        public int len { get; set; }
    }
}
