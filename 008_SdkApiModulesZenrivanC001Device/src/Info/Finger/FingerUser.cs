/*
 * Links one userid string to one fid string in a single entry.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Finger
{
    public  class FingerUser
    {
        public string userid {  get; set; }
        public string fid {  get; set; }
    }
}
