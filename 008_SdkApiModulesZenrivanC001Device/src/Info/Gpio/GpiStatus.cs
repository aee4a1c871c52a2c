/*
 * Lists GPI inputs as num and value pairs, and the list starts empty rather than null.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Gpio
{
    public  class GpiStatus
    {
        public List<GpiStatusArg> gpi_status { get; set; }
          = new List<GpiStatusArg>();
    }

    public  class GpiStatusArg
    {
        public int num {  get; set; }
        public int value { get; set; }
    }
}
