/*
 * Carries a key cabinet total and a list of key tags, each with a num, type and uid, and the list
 * starts empty.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info
{
    public  class KeyCabinetTag
    {
        public int total { get; set; }

        public List<KeyModel> uid { get; set; } = new List<KeyModel>();
    }

    public class KeyModel
    {
        public int num { get; set; }

        public string type { get; set; }

        public string uid { get; set; }
    }
}
