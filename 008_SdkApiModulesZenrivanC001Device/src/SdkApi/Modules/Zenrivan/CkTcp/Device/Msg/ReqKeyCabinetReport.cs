/*
 * Requests that configure how the key cabinet reports key status, sent under the KeyCabinet
 * command type with eKeyCabinet tags. Each payload carries the caller's byte values unchanged.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.CkTcp.Device.Msg
{
    /// <summary>
    /// 钥匙上报状态类型
    /// </summary>
    public class ReqKeyCabinetReportType : ReqBase
    {
        public Byte UpType { get; set; }
        public ReqKeyCabinetReportType() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.ReportType;
        }
        internal override void SendPacked()
        {
            // One byte, UpType as given; no mapping or check happens here.
            CmdData = new byte[]
            {
                UpType
            };
        }
    }

    /// <summary>
    /// 钥匙上报有卡才开启
    /// </summary>
    public class ReqKeyCabinetReportEnable : ReqBase
    {
        public Byte Enable { get; set; }
        public ReqKeyCabinetReportEnable() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.ReportEnable;
        }
        internal override void SendPacked()
        {
            // Enable is a raw Byte rather than a Boolean, so any value from 0 to 255 is sent as
            // is.
            CmdData = new byte[]
            {
                Enable
            };
        }
    }
   
    /// <summary>
    /// 钥匙上报效果
    /// </summary>
    public class ReqKeyCabinetGetReportArg : ReqBase
    {
        public ReqKeyCabinetGetReportArg() : base()
        {
            // A query with no SendPacked override, so ReqBase's packing applies.
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.GetReportArg;
        }
    }
   
    /// <summary>
    /// 钥匙自动地址
    /// </summary>
    public class ReqKeyCabinetSetAutoAddrs : ReqBase
    {
        public Byte[] AutoAddrs { get; set; }
        public ReqKeyCabinetSetAutoAddrs() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.SetAutoAddrs;
        }
        internal override void SendPacked()
        {
            // CmdData takes the same array reference as AutoAddrs. Changes to that array before
            // sending therefore show up in the payload, and a null AutoAddrs leaves CmdData null.
            CmdData = AutoAddrs;
        }
    }
}
