/*
 * Parses a device-online report whose payload holds 4 IP bytes, then 6 MAC bytes, then a
 * variable-length device type. The byte[] constructor runs the base call first and then slices
 * CmdData into those three arrays. DevIPStr and MacStr format the first two arrays again on every
 * read. Neither constructor fills TypeStr or CabinetNum.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;
using System;
using System.Collections.Generic;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 设备上线上报 应答
    /// </summary>
    public class ResDevOnline : ResBase
    {
        /// <summary>
        /// 设备的ip
        /// </summary>
        public byte[] DevIPByte { set; get; }

        /// <summary>
        /// Formats each IP byte in decimal and joins them with dots. An empty array gives an empty
        /// string, and a null array throws when enumerated.
        /// </summary>
        public string DevIPStr
        {
            get
            {
                List<string> ipList = new List<string>();
                foreach (var item in DevIPByte)
                {
                    ipList.Add(item.ToString());
                }

                return String.Join(".", ipList);
            }
        }

        /// <summary>
        /// 设备的MAC地址
        /// </summary>
        /// 
        public byte[] MacByte { set; get; }

        /// <summary>
        /// Formats each MAC byte as two uppercase hex digits joined by colons, so the bytes 0x0A
        /// and 0xFF become "0A:FF".
        /// </summary>
        public string MacStr
        {
            get
            {
                List<string> macList = new List<string>();
                foreach (var item in MacByte)
                {
                    macList.Add(item.ToString("X2"));
                }
                return String.Join(":", macList);
            }
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        public byte[] DevType { set; get; }

        public string TypeStr { get; set; }

        public byte CabinetNum { set; get; }

        internal ResDevOnline(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResDevOnline(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            //IP(4)    MAC(6)         Device_type
            long typeLen = DataConverts.Bytes_To_Uint(CmdLenByte) - 10L;
            // The type length is the declared length minus the 10 IP and MAC bytes. It is capped
            // by what CmdData actually holds and floored at 0. For example, declared 16 with 14
            // bytes present gives min(6, 4) = 4, and declared 12 with 16 bytes present gives
            // min(2, 6) = 2.
            long availableLen = (CmdData?.Length ?? 0) - 10L;
            typeLen = Math.Max(0L, Math.Min(typeLen, availableLen));
            DevIPByte = new byte[4];
            MacByte = new byte[6];
            DevType = new byte[typeLen];

            Array.Copy(CmdData, 0, DevIPByte, 0, 4);
            Array.Copy(CmdData, 4, MacByte, 0, 6);
            Array.Copy(CmdData, 10L, DevType, 0L, typeLen);
        }

    }
}
