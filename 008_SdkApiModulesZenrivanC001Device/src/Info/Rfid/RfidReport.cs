namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid
{
    /// <summary>
    /// A whole inventory report; the single-tag pushes this SDK parses leave it unset.
    /// </summary>
    public class RfidReport
    {
    }
}
