/*
 * Reads the fingerprint users. It sends no payload of its own and holds a FingerprintUser object
 * in UsersData.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Fingerprint;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取用户
    /// </summary>
    public class ReqFingerprintGetUsers : ReqBase
    {
        /// <summary>
        /// Starts as a new FingerprintUser, so a fresh request never holds null here.
        /// </summary>
        public FingerprintUser UsersData { get; set; } = new FingerprintUser();
        /// <summary>
        /// 读取用户
        /// </summary>
        public ReqFingerprintGetUsers()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintGetUsers;
        }
    }
}
