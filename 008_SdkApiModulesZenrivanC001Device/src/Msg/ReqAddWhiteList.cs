/*
 * Builds the request that adds white-list entries. The constructor fixes the command type and tag,
 * and SendPacked makes the payload from the bytes Composite_JSON_Bytes returns for WhiteListAdd.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置白标
    /// </summary>
    public class ReqAddWhiteList : ReqBase
    {
        /// <summary>
        /// Set this before SendPacked runs, because the entire payload comes from it.
        /// </summary>
        public WhiteAdd WhiteListAdd { get; set; }
        /// <summary>
        /// 设置白标列表
        /// </summary>
        public ReqAddWhiteList()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListAdd;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            byte[] data = SdkApi.Share.Comm.CustomConvert.DataConverts.Composite_JSON_Bytes(this.WhiteListAdd);
            // CmdData is replaced by a new array of exactly the serialised length, so no earlier
            // payload bytes survive.
            this.CmdData = new byte[data.Length];
            Array.Copy(data, 0, this.CmdData, 0, data.Length);
        }
    }
}
