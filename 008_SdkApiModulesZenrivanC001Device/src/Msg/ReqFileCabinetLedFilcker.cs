using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜闪烁文件夹警示灯指令
    /// </summary>
    public class ReqFileCabinetLedFilcker : ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte TierAddr { get; set; }
        /// <summary>
        /// led状态标记
        /// <para>
        /// 0：LED灭
        /// </para>
        /// <para>
        /// 1：LED闪烁
        /// </para>
        /// <para>
        /// 2：LED头标闪烁
        /// </para>
        /// </summary>
        public byte[] Led { get; set; }
        /// <summary>
        /// 设置文件柜警示灯闪烁
        /// </summary>
        public ReqFileCabinetLedFilcker()
        {
            // Led holds one status byte per LED: 0 off, 1 flashing, 2 head-mark flashing.
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetLedFilcker;
        }
      
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Length is Led.Length + 1; for example, 10 LEDs give an 11-byte payload.
            CmdData = new byte[Led.Length + 1];
            // The tier address comes first, then the LED bytes in order.
            CmdData[0] = TierAddr;
            Array.Copy(Led, 0, CmdData, 1, Led.Length);
        }
    }
}
