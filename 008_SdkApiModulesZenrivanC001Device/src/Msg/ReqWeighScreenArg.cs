/*
 * Sends screen display data to a weighing unit under the Weigh type and ScreenArg tag. SendPacked
 * serializes Arg to JSON with Newtonsoft.Json, turns the text into bytes with ChineseStrToBytes
 * and copies them into CmdData. No header or address byte is added, and the screen address travels
 * inside the JSON as addr.
 */
using Newtonsoft.Json;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info;
using SdkApi.Share.Comm.CustomConvert;


namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 称重单元屏幕主动发送显示数据
    /// </summary>
    public class ReqWeighScreenArg : ReqBase
    {
        public ScreenArg Arg { get; set; }

        public ReqWeighScreenArg()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.ScreenArg;
        }

        internal override void SendPacked()
        {
            byte[] strBytes = Composite_JSON_Bytes(Arg);

            int length = strBytes.Length;
            CmdData = new byte[length];
            Array.Copy(strBytes, 0, CmdData, 0, length);
        }

        private byte[] Composite_JSON_Bytes(object data)
        {
            // Writes property names as they are declared in ScreenArg, such as addr and newaddr,
            // since no serializer settings are passed.
            string json = JsonConvert.SerializeObject(data);
            return DataConverts.ChineseStrToBytes(json);
        }
    }
}
