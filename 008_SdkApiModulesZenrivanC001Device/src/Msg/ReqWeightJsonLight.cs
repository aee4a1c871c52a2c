/*
 * Sets scale signal lights in JSON form under the Weigh type and JsonLight tag. SendPacked turns
 * the JsonLights list into bytes through DataConverts.Composite_JSON_Bytes and copies them into
 * CmdData, so the whole payload is those bytes with no address or header in front.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System.Collections.Generic;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置称台信号灯-使用json格式
    /// </summary>
    public class ReqWeightJsonLight : ReqBase
    {
        public List<JsonLightMode> JsonLights {  get; set; }
        public ReqWeightJsonLight()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.JsonLight;
        }

        internal override void SendPacked()
        {
            var value = DataConverts.Composite_JSON_Bytes(JsonLights);

            CmdData = new byte[value.Length];
            Array.Copy(value,CmdData, value.Length);
        }
    }

    /// <summary>
    /// Describes one light: its addr, led_type and led_num, and color_r, color_g and color_b values
    /// for the red, green and blue parts.
    /// </summary>
    public class JsonLightMode
    {
        public int addr {  get; set; }
        public int led_type { get; set; }
        public int led_num { get; set; }
        public int color_r { get; set; }
        public int color_g { get; set; }
        public int color_b { get; set; }
    }
}
