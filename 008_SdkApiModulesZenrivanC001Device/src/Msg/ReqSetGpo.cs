/*
 * Configures several GPO outputs at once. GpoControl is serialised with Composite_JSON_Bytes into
 * the payload, under the GpioFunc type and the GpioGetGpo tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Gpio;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置GPO输出(批量配置)
    /// </summary>
    public class ReqSetGpo : ReqBase
    {
        /// <summary>
        /// GPO列表
        /// </summary>
        public GpoControl GpoControl { get; set; } = new GpoControl();
        /// <summary>
        /// GPO列表
        /// </summary>
        public ReqSetGpo()
        {
            CmdType = eCmdType.GpioFunc;
            CmdTag = (byte)eCmdTag.GpioGetGpo;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            byte[] data = SdkApi.Share.Comm.CustomConvert.DataConverts.Composite_JSON_Bytes(this.GpoControl);
            // The new CmdData has the serialised length, so the payload holds nothing else.
            this.CmdData = new byte[data.Length];
            Array.Copy(data, 0, this.CmdData, 0, data.Length);
        }
    }
}
