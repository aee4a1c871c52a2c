/*
 * Carries an epc_del_type string and the epc entries it applies to.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public class WhiteDel
    {
        public string epc_del_type {  get; set; }

        public List<WhiteData> data { get; set; }
        = new List<WhiteData>();
    }
}
