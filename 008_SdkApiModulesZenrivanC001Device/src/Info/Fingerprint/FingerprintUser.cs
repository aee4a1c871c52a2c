/*
 * Holds a uid count, kept as a string, and a list of uids that has no initializer and stays null
 * until assigned.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Fingerprint
{
    public class FingerprintUser
    {
        public string uid_num {  get; set; }
        public List<UserInfo> uid_list { get; set; }
    }

    public  class UserInfo
    {
        public string uid {  get; set; }
    }
}
