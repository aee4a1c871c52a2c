/*
 * Holds one output action: a num, a do_value and a time.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public class ActionArg
    {
        public int num {  get; set; }

        public int do_value { get; set; }
        public int time { get; set; }
    }
}
