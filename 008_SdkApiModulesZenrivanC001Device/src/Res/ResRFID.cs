/*
 * Holds a tag read reply. The raw-frame constructor reads the payload as ASCII JSON and
 * deserializes it into one RealTag. Neither constructor sets JsonCmd or AllTags.
 */
using Newtonsoft.Json;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 读取标签 应答
    /// </summary>
    public class ResRFID : ResBase
    {
        /// <summary>
        /// json命令
        /// </summary>
        public string JsonCmd { get; set; }

        /// <summary>
        /// 格式化后解析
        /// </summary>
        public RfidReport AllTags { set; get; }

        public RealTag SingleTag { set; get; }

        internal ResRFID(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResRFID(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);
            var jsonStr = DataConverts.Bytes_To_ASCII(CmdData);
            // An empty or null ASCII result gives a new empty RealTag, so SingleTag is not left
            // null. Malformed JSON makes JsonConvert throw, and the constructor does not catch it.
            if (!string.IsNullOrEmpty(jsonStr))
            {
                SingleTag = JsonConvert.DeserializeObject<RealTag>(jsonStr);

            }
            else
            {
                SingleTag = new RealTag();
            }

        }
    }
}
