/*
 * Sets the filtering function. SendPacked sends the enable byte followed by a two-byte threshold.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    //接卸过滤
    public class ReqSetFiltration : ReqBase
    {
        public byte IsEnable { get; set; }

        public byte[] Threshold { get; set; }

        /// <summary>
        /// 设置接卸过滤功能
        /// </summary>
        public ReqSetFiltration()
        {
            CmdType = eCmdType.FunctionSet;
            CmdTag = (byte)eCmdTag.FunctionFiltrationSet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The three bytes are IsEnable and then Threshold[0] and Threshold[1]. Threshold needs
            // at least two bytes, and any further bytes are ignored.
            CmdData = new byte[3]
            {
                 IsEnable,Threshold[0],Threshold[1],
            };
        }
    }
}
