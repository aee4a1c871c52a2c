/*
 * Builds the request that deletes white-list entries. The constructor fixes the command type and
 * tag, and SendPacked makes the payload from the bytes Composite_JSON_Bytes returns for
 * WhiteListDel.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 删除白标
    /// </summary>
    public class ReqDelWhiteList : ReqBase
    {
        /// <summary>
        /// Set this before SendPacked runs, because the entire payload comes from it.
        /// </summary>
        public WhiteDel WhiteListDel { get; set; }
        /// <summary>
        /// 删除白标
        /// </summary>
        public ReqDelWhiteList()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListDel;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            byte[] data = SdkApi.Share.Comm.CustomConvert.DataConverts.Composite_JSON_Bytes(this.WhiteListDel);
            // The payload is a new array sized to the serialised bytes, so it holds nothing else.
            this.CmdData = new byte[data.Length];
            Array.Copy(data, 0, this.CmdData, 0, data.Length);
        }
    }
}
