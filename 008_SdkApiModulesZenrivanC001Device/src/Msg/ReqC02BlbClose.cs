/*
 * Builds an LED request with tag 0x0A that carries one light-number byte only when LightNum is
 * nonzero.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 关灯请求。
    /// <para>支持机型：C01</para>
    /// </summary>
    public class ReqC02BlbClose : ReqBase
    {
        /// <summary>
        /// 灯路数，00全部关，01到0A表示1到10号灯。
        /// </summary>
        public byte LightNum { get; set; } = 0x00;

        /// <summary>
        /// 初始化关灯请求。
        /// </summary>
        public ReqC02BlbClose()
        {
            this.CmdType = eCmdType.LED;
            this.CmdTag = 0x0A;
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
