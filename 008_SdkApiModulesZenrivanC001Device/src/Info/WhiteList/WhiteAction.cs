/*
 * Holds the ActionArg lists for match_ok and match_error, and both start empty rather than null.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public  class WhiteAction
    {
        public List<ActionArg> match_ok { get; set; }
          = new List<ActionArg>();

        public List<ActionArg> match_error { get; set; }
             = new List<ActionArg>();   
    }
}
