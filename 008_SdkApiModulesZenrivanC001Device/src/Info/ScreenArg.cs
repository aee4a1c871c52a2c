/*
 * Holds display data for a weighing screen: the current and new addr, a name, specs as a float and
 * a stock count. ReqWeighScreenArg serializes it to JSON.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info
{
    public class ScreenArg
    {
        public int addr {  get; set; }
        public int newaddr { get; set; }
        public string name { get; set; }
        public float specs { get; set; }
        public int stock { get; set; }
    }
}
