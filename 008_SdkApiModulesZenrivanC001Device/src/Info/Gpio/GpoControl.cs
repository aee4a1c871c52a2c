/*
 * Lists GPO outputs to set, each with a num, value and time, and time is 1000 unless it is
 * assigned.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Gpio
{
    public  class GpoControl
    {
        public List<GpoArg> gpo { get; set; }
          = new List<GpoArg>();
    }

    public class GpoArg
    {
        public int num {  get; set; }
        public int value { get; set; }
        public int time { get; set; } = 1000;
    }
}
