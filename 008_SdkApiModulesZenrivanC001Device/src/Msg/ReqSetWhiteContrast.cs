/*
 * Writes the white-list mask. The WhiteMask object is turned into bytes by Composite_JSON_Bytes,
 * and those bytes form the entire payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置掩膜
    /// </summary>
    public class ReqSetWhiteContrast : ReqBase
    {
        /// <summary>
        /// Starts as a new WhiteMask rather than null. Its state at the time SendPacked runs is
        /// what gets sent.
        /// </summary>
        public WhiteMask WhiteMask { get; set; } = new WhiteMask();
        /// <summary>
        /// 设置掩膜
        /// </summary>
        public ReqSetWhiteContrast()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListMaskSet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            byte[] data = SdkApi.Share.Comm.CustomConvert.DataConverts.Composite_JSON_Bytes(this.WhiteMask);
            // The payload is sized to match the serialised bytes exactly.
            this.CmdData = new byte[data.Length];
            Array.Copy(data, 0, this.CmdData, 0, data.Length);
        }
    }
}
