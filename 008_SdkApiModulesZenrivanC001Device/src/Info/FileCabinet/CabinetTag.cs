/*
 * Carries a cabinet tag total and the list of tags read, each with its layer, type, ant and uid,
 * and the list starts empty.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.FileCabinet
{
    public class CabinetTag
    {
        public int total { get; set; }

        public List<TagModel> uid { get; set; }
                            = new List<TagModel>();
    }
    public class TagModel
    {
        public int layer { get; set; }
        public string type { get; set; }
        public int ant { get; set; }
        public string uid { get; set; }
    }
}
