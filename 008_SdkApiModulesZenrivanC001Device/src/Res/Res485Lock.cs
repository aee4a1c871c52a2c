using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 485锁操作  应答
    /// </summary>
    public class Res485Lock : ResBase
    {
        /// <summary>
        /// 结果
        /// </summary>
        public e485LockCmd LockCmd { get; set; }

        /// <summary>
        /// 锁编号
        /// </summary>
        public byte LockNum { get; set; }

        /// <summary>
        /// 中间数据类型
        /// </summary>
        public byte Mid { get; set; }

        /// <summary>
        /// 中间数据字段长度（返回数据包中用到，不包含202C和0D0A分隔符）
        /// </summary>
        public ushort MidDataLen { set; get; }

        /// <summary>
        /// 中间数据  节点应答  占4字节
        /// </summary>
        public byte[] MidData { set; get; }


        /// <summary>
        /// 中锁状态
        /// </summary>
        public L015Model L015Data { set; get; }



        /// <summary>
        /// None of the lock, middle-data or L015 fields are parsed here; they stay default.
        /// </summary>
        internal Res485Lock(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

    }

    /// <summary>
    /// State holds the lock state text as reported; Num and Count are single bytes.
    /// </summary>
    public class L015Model
    {
        public byte Num { get; set; }

        public byte Count { get; set; }

        public string State { get; set; }

    }
}
