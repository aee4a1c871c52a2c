/*
 * Builds an RFID request tagged eRFID.MoreLedInventory whose payload is MoreLedFilter turned into
 * bytes by DataConverts.Composite_JSON_Bytes.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 灯联动盘点命令
    /// </summary>
    public class ReqRfidMoreLedInventory : ReqBase
    {
        /// <summary>
        /// 灯联动过滤参数
        /// </summary>
        public RfidLedTag MoreLedFilter { get; set; } = new RfidLedTag();

        /// <summary>
        /// 初始化灯联动盘点命令
        /// </summary>
        public ReqRfidMoreLedInventory()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.MoreLedInventory;
        }
        internal override void SendPacked()
        {
            byte[] data = DataConverts.Composite_JSON_Bytes(MoreLedFilter);
            int packet = data.Length;
            // The bytes are copied into a new array of equal length, so CmdData is a separate
            // array from the one the converter returned.
            this.CmdData = new byte[packet];
            Array.Copy(data, 0, CmdData, 0, packet);
        }
    }
}
