/*
 * Builds an LED request with tag 0x09 that carries one light-number byte only when LightNum is
 * nonzero.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 开灯请求。
    /// <para>支持机型：C01</para>
    /// </summary>
    public class ReqC02BlbOpen : ReqBase
    {
        /// <summary>
        /// 灯路数，00全部开,01到0A表示1到10号灯。
        /// </summary>
        public byte LightNum { get; set; } = 0x00;

        /// <summary>
        /// 初始化开灯请求。
        /// </summary>
        public ReqC02BlbOpen()
        {
            this.CmdType = eCmdType.LED;
            this.CmdTag = 0x09;
        }

        internal override void SendPacked()
        {
            // With the default 0x00 this method assigns no CmdData, so for the all-lights value
            // CmdData keeps whatever ReqBase already holds.
            if (LightNum != 0x00)
                this.CmdData = new byte[] { LightNum };
        }
    }
}
