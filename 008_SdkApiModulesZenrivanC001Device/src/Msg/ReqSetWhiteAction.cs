/*
 * Writes the white-list working mode. SendPacked serialises WhiteAction with Composite_JSON_Bytes
 * and sends those bytes as the payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置白标工作模式
    /// </summary>
    public class ReqSetWhiteAction : ReqBase
    {
        /// <summary>
        /// Starts as a new WhiteAction, so the request serialises a default object if the caller
        /// changes nothing.
        /// </summary>
        public WhiteAction WhiteAction { get; set; } = new WhiteAction();
        /// <summary>
        /// 设置白标工作模式
        /// </summary>
        public ReqSetWhiteAction()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListActionSet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            byte[] data = SdkApi.Share.Comm.CustomConvert.DataConverts.Composite_JSON_Bytes(this.WhiteAction);
            // CmdData gets exactly the serialised length.
            this.CmdData = new byte[data.Length];
            Array.Copy(data, 0, this.CmdData, 0, data.Length);
        }
    }
}
