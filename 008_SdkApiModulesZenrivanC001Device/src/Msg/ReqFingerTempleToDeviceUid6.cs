using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;


namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 模版写入设备，指令帧长度171.
    /// <para>前面一个字节赋空，后面为指令帧</para>
    /// </summary>
    public class ReqFingerTempleToDeviceUid6 : ReqBase
    {

        private byte[] userId;
        private byte[] fingerTemp;

        /// <summary>
        /// 待绑定的证件号或用户标识。
        /// <para>范围：0-0xFFFFFF</para>
        /// </summary>
        public string UserIDStr
        {
            set
            {
                while (value.Length < 12)
                    value = "0" + value;
                userId = DataConverts.HexStr_To_Bytes(value);
            }
        }

        /// <summary>
        /// 模板id，固定传0。
        /// </summary>
        public byte FingerID { get; set; }


        /// <summary>
        /// 获取和设置指纹模板(十六进制字符串: 空格分割)
        /// <para>C01（免驱）：优化→128位算法 多媒体→10个512 </para>
        /// <para>C01+<数据固件与高频>：优化算法（时间80s） 多媒体 2048</para>
        /// </summary>
        public string TemplateStr
        {
            set { fingerTemp = DataConverts.HexStr_To_Bytes(value); }
        }

        /// <summary>
        /// 初始化模版写入设备请求。
        /// </summary>
        public ReqFingerTempleToDeviceUid6()
        {
            // Same type and tag as ReqFingerTempleToDevice; only the data layout is different.
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x03;
        }

        internal override void SendPacked()
        {
            // The buffer length is 8 plus the template: the empty leading byte, 6 ID bytes, the
            // FingerID byte, then the template; a 163-byte template gives 171.
            this.CmdData = new byte[8 + fingerTemp.Length];
            //起始字节
            this.CmdData[0] = 0X00;
            // The ID follows the leading byte.
            int srcPos = 1;
            //证件号6位
            Array.Copy(userId, 0, CmdData, srcPos, userId.Length);
            srcPos += 6;
            //分块指纹固定1
            CmdData[srcPos++] = this.FingerID;
            //指静脉模版
            Array.Copy(fingerTemp, 0, CmdData, srcPos, fingerTemp.Length);
        }
    }
}
