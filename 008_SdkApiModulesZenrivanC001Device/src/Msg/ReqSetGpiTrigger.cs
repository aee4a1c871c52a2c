/*
 * Writes the GPI trigger configuration. SendPacked serialises GpiTrigger with Composite_JSON_Bytes
 * and uses those bytes as the whole payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Gpio;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置gpi触发
    /// </summary>
    public class ReqSetGpiTrigger: ReqBase
    {
        /// <summary>
        /// gpi触发配置
        /// </summary>
        public GpiTrigger GpiTrigger { get; set; } = new GpiTrigger();
        /// <summary>
        /// gpi触发配置
        /// </summary>
        public ReqSetGpiTrigger()
        {
            CmdType = eCmdType.GpioFunc;
            CmdTag = (byte)eCmdTag.GpioSetGpiTrigger;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            byte[] data = SdkApi.Share.Comm.CustomConvert.DataConverts.Composite_JSON_Bytes(this.GpiTrigger);
            // The payload array is exactly the serialised length, and it replaces any earlier
            // CmdData.
            this.CmdData = new byte[data.Length];
            Array.Copy(data, 0, this.CmdData, 0, data.Length);
        }
    }
}
