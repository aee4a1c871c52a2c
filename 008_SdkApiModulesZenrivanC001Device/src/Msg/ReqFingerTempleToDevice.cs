/*
 * Builds a Finger request with tag 0x03 whose payload is an ID, a one-byte FingerID and the
 * template bytes, in that order. The ID comes from UserIDStr, and the template from FingerTemp or
 * TemplateStr, which write the same field, so whichever is set last is what gets packed.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;


namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 模版写入设备，指令帧长度170.
    /// </summary>
    public class ReqFingerTempleToDevice : ReqBase
    {
        /// <summary>
        /// Holds the ID bytes from UserIDStr and stays null until that setter runs; SendPacked
        /// copies from it, so it must be set first.
        /// </summary>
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
                // Left-pads with '0' to 12 characters, for example "1A2B" becomes "000000001A2B";
                // longer strings are kept as they are.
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
        /// 指纹模板(字符串类型，空格分割 十六进制输入)
        /// <para>C01（免驱）：优化→128位算法 多媒体→10个512 </para>
        /// <para>C01+<数据固件与高频>：优化算法（时间80s） 多媒体 2048</para>
        /// </summary>
        public byte[] FingerTemp
        {
            get { return fingerTemp; }
            set { fingerTemp = value; }
        }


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
        public ReqFingerTempleToDevice()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x03;
        }

        internal override void SendPacked()
        {
            // Length is 7 plus the template, namely 6 ID bytes and the FingerID byte; a 163-byte
            // template gives the 170 in the summary.
            this.CmdData = new byte[7 + fingerTemp.Length];
            int srcPos = 0;
            //证件号6位
            Array.Copy(userId, 0, CmdData, srcPos, userId.Length);
            // The cursor moves a fixed 6 bytes, so FingerID always sits at offset 6 and the
            // template starts at offset 7.
            srcPos += 6;
            //分块指纹固定1
            CmdData[srcPos++] = this.FingerID;
            //指静脉模版
            Array.Copy(fingerTemp, 0, CmdData, srcPos, fingerTemp.Length);
        }
    }
}
