/*
 * Holds a paired-door report whose int DoorState is left at 0 by its only constructor.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    public class ResPairDoorReport : ResBase
    {
        public int DoorState { get; set; }
        internal ResPairDoorReport(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);

        }
    }
}
