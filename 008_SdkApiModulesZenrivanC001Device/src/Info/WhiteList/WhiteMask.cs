/*
 * Holds the MaskArg match rules, and the list starts empty rather than null.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList
{
    public class WhiteMask
    {
        public List<MaskArg> match { get; set; }
          = new List<MaskArg>();
    }
}
