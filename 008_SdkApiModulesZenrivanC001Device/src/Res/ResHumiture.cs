/*
 * Turns a temperature and humidity reply into doubles. The raw-frame constructor decodes them,
 * while the request-based one leaves both at 0.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询柜子温湿度 应答
    /// </summary>
    public class ResHumiture : ResBase
    {
        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature { set; get; }

        /// <summary>
        /// 湿度
        /// </summary>
        public double Humidity { set; get; }

        internal ResHumiture(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResHumiture(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            // Each value is a 2-byte unsigned count of tenths, rounded to one decimal, so a raw
            // 253 becomes 25.3. Bytes 0 and 1 give the temperature and bytes 2 and 3 the humidity,
            // so results range from 0 to 6553.5.
            var x = DataConverts.Bytes2Ushort(new byte[] { CmdData[0], CmdData[1] });
            Temperature = Math.Round(x / 10.0, 1);
            x = DataConverts.Bytes2Ushort(new byte[] { CmdData[2], CmdData[3] });
            Humidity = Math.Round(x / 10.0, 1);

        }
    }
}
