/*
 * Writes the EAS configuration. SendPacked turns EasArg into bytes with Composite_JSON_Bytes, and
 * those bytes are the whole payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Eas;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置EAS配置
    /// </summary>
    public class ReqSetEasArg : ReqBase
    {
        /// <summary>
        /// 参数配置
        /// </summary>
        public EasArg EasArg { get; set; } = new EasArg();
        /// <summary>
        /// 参数配置
        /// </summary>
        public ReqSetEasArg()
        {
            CmdType = eCmdType.EasFunc;
            CmdTag = (byte)eCmdTag.EasSetArg;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            byte[] data = SdkApi.Share.Comm.CustomConvert.DataConverts.Composite_JSON_Bytes(this.EasArg);
            // The payload is sized to the serialised bytes, so its length follows EasArg's
            // content.
            this.CmdData = new byte[data.Length];
            Array.Copy(data, 0, this.CmdData, 0, data.Length);
        }
    }
}
