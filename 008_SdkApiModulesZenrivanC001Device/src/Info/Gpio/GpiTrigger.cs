/*
 * Lists GPI trigger rules, each giving an input num, its trigger_start_level, a cmd string, and an
 * end_way and end_time, and the list starts empty.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Gpio
{
    public  class GpiTrigger
    {
        public List<GpiTriggerArg> gpi_trigger { get; set; }
          = new List<GpiTriggerArg>();
    }

    public  class GpiTriggerArg
    {
        public int num {  get; set; }
        public int trigger_start_level { get; set; }
        public string cmd { get; set; }
        public int end_way { get; set; }
        public int end_time { get; set; }
    }
}
