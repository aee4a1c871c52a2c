/*
 * Pairs a user_num count with a vena_list of userid and fid entries that starts empty.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Finger
{
    public  class FingerIds
    {
        public int user_num {  get; set; }
        public List<FingerUser> vena_list { get; set; }
          = new List<FingerUser>();
    }
}
