/*
 * Reads one page of the white list. The page is given by a two-byte start index and a two-byte
 * count, both supplied as raw byte arrays.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.WhiteList;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 分页获取白标列表
    /// </summary>
    public class ReqGetWhitePageData : ReqBase
    {
        /// <summary>
        /// 起始下标
        /// </summary>
        public byte[] StartNum { get; set; }
        /// <summary>
        /// 读取数量
        /// </summary>
        public byte[] ReadCount { get; set; }
        /// <summary>
        /// 获取白标列表
        /// </summary>
        public ReqGetWhitePageData()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListPageDataGet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Only the first two bytes of StartNum and of ReadCount are sent, in that order. Each
            // array needs at least two bytes, or indexing throws, and the byte order inside each
            // pair is up to the caller.
            this.CmdData = new byte[4] { this.StartNum[0], this.StartNum[1], this.ReadCount[0], this.ReadCount[1], };
        }
    }
}
