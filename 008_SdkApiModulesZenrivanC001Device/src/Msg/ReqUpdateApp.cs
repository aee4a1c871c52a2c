/*
 * Sends one firmware upgrade chunk with Upgrade/UpgradeApp.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqUpdateApp : ReqBase
{
    public byte[] UpdateId { get; set; }
    public uint PackageIndex { get; set; }

    public uint ResPackageIndex { get; set; }
    public byte[]? PackageData { get; set; }


    public ReqUpdateApp()
    {
        CmdType = eCmdType.Upgrade;
        CmdTag = (byte)eUpgrade.UpgradeApp;
    }

    internal override void SendPacked()
    {
        // The package index is always the first four bytes, taken from the start of Uint_To_Bytes'
        // result.
        var bytesPackageIndex = DataConverts.Uint_To_Bytes(PackageIndex);
        // With PackageData present, the chunk follows the index, so a 512-byte chunk gives 516
        // bytes. When PackageData is null, only the four index bytes are sent.
        if (PackageData != null)
        {
            CmdData = new byte[PackageData.Length + 4];
            System.Array.Copy(bytesPackageIndex, CmdData, 4);
            Array.Copy(PackageData, 0, CmdData, 4, PackageData.Length);
        }
        else
        {
            CmdData = new byte[4];
            System.Array.Copy(bytesPackageIndex, CmdData, 4);
        }
    }
}
