/*
 * Builds an RFID request tagged eRFID.IntegratedInventory whose payload is the Custom object
 * serialized to JSON and turned into bytes by DataConverts.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid;
using SdkApi.Share.Comm.CustomConvert;
using Newtonsoft.Json;


namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 自定义帧盘查命令
    /// </summary>
    public class ReqCustomInventory : ReqBase
    {
        /// <summary>
        /// 自定义盘查对象
        /// </summary>
        public RfidCustom Custom { get; set; }= new RfidCustom();

        /// <summary>
        /// 初始化自定义帧盘查命令
        /// </summary>
        public ReqCustomInventory()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.IntegratedInventory;
        }

        internal override void SendPacked()
        {
            // Custom must hold the wanted settings before packing; Newtonsoft serializes a null
            // Custom as the text null.
            string str = JsonConvert.SerializeObject(Custom);
            byte[] data = DataConverts.HexStr_To_Bytes(DataConverts.Word_To_HexStr(str));
            int packet = data.Length;
            // The converted bytes are copied into a new array of equal length, so CmdData is
            // separate from the converter's array.
            this.CmdData = new byte[packet];
            Array.Copy(data, 0, CmdData, 0, packet);
        }
    }
}
