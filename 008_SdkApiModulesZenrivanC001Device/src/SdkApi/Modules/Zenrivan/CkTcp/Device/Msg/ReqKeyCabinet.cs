/*
 * Request messages for a key cabinet, all sent under the KeyCabinet command type with a tag from
 * eKeyCabinet chosen in each constructor. Most payloads start with KeyNum to address one key slot.
 * Commands that carry a duration or a count append the two bytes from DataConverts.Ushort2Bytes.
 * Classes without a SendPacked override, such as the read-all and key-count queries, rely on
 * ReqBase's packing.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.CkTcp.Device.Msg
{
    /// <summary>
    /// 读取全部
    /// </summary>
    public class ReqKeyCabinetReadAllTag : ReqBase
    {
        public ReqKeyCabinetReadAllTag() : base()
        {
            // The read-all query names no slot, so no payload is built in this class.
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.ReadAllTag;
        }
    }
    /// <summary>
    /// 读取单个
    /// </summary>
    public class ReqKeyCabinetReadSingleTag : ReqBase
    {
        public Byte KeyNum { get; set; }
        public UInt16 Ant { get; set; }
        public Byte UidType { get; set; }
        public Byte UidLen { get; set; }
        public string Uid { get; set; }
        public ReqKeyCabinetReadSingleTag() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.ReadSingleTag;
        }
        internal override void SendPacked()
        {
            // Only KeyNum is packed: a one-byte payload naming the slot to read.
            CmdData = new byte[] { KeyNum };
        }
    }
    /// <summary>
    /// 钥匙开门
    /// </summary>
    public class ReqKeyCabinetOpenKeyLock : ReqBase
    {
        public Byte KeyNum { get; set; }
        public UInt16 Time { get; set; }
        public ReqKeyCabinetOpenKeyLock() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.OpenKeyLock;
        }
        internal override void SendPacked()
        {
            Byte[] parmTime = SdkApi.Share.Comm.CustomConvert.DataConverts.Ushort2Bytes(Time);
            // Three bytes: KeyNum, then the two time bytes. For KeyNum 3 this gives {3, t0, t1},
            // where t0 and t1 are Ushort2Bytes(Time)[0] and [1]. Indexing these requires
            // Ushort2Bytes to return at least two bytes.
            CmdData = new byte[]
            {
                KeyNum,
                parmTime[0],
                parmTime[1]
            };
        }
    }
    /// <summary>
    /// 蓝灯闪烁
    /// </summary>
    public class ReqKeyCabinetBlueLightFlicker : ReqBase
    {
        public Byte KeyNum { get; set; }

        public Boolean State { get; set; }
        public ReqKeyCabinetBlueLightFlicker() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.BuleLightFilcker;
        }
        internal override void SendPacked()
        {
            // Two bytes: KeyNum, then 1 when State is true or 0 when it is false.
            Byte parm = (byte)(State ? 1 : 0);
            CmdData = new byte[] { KeyNum, parm };
        }
    }
    /// <summary>
    /// 重启
    /// </summary>
    public class ReqKeyCabinetReboot : ReqBase
    {
        public Byte KeyNum { get; set; }
        public ReqKeyCabinetReboot() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.Reboot;
        }
        internal override void SendPacked()
        {
            // One byte naming the slot to reboot.
            CmdData = new byte[] { KeyNum };
        }
    }
    /// <summary>
    /// 获取有多少个钥匙
    /// </summary>
    public class ReqKeyCabinetGetKeyCount : ReqBase
    {
        public UInt16 KeyCount { get; set; }
        public ReqKeyCabinetGetKeyCount() : base()
        {
            // This is the query side of the key count; a count to store is sent through
            // ReqKeyCabinetSetKeyCount.
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.GetKeyCount;
        }
    }
    /// <summary>
    /// 设置有多少个钥匙
    /// </summary>
    public class ReqKeyCabinetSetKeyCount : ReqBase
    {
        public UInt16 KeyCount { get; set; }
        public ReqKeyCabinetSetKeyCount() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.SetKeyCount;
        }
        internal override void SendPacked()
        {
            // The payload is just the two bytes from Ushort2Bytes, with no leading KeyNum byte.
            Byte[] parmCount = SdkApi.Share.Comm.CustomConvert.DataConverts.Ushort2Bytes(KeyCount);
            CmdData = new byte[]
            {
                parmCount[0],
                parmCount[1]
            };
        }
    }
    /// <summary>
    /// 获取钥匙版本号
    /// </summary>
    public class ReqKeyCabinetGetSystem : ReqBase
    {
        public Byte KeyNum { get; set; }
        public String Version { get; set; }
        public ReqKeyCabinetGetSystem() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.GetSystem;
        }
        internal override void SendPacked()
        {
            // A single KeyNum byte selects which key's version is requested.
            CmdData = new byte[] { KeyNum };
        }
    }
    /// <summary>
    /// 设置钥匙地址
    /// </summary>
    public class ReqKeyCabinetSetAddress : ReqBase
    {
        public Byte OldAddr { get; set; }
        public Byte NewAddr { get; set; }
        public ReqKeyCabinetSetAddress() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.SetAddres;
        }
        internal override void SendPacked()
        {
            // The payload is the constant byte 0xFF followed by NewAddr.
            CmdData = new byte[]
            {
                0xFF,
                NewAddr
            };
        }
    }
    /// <summary>
    /// 显示钥匙地址
    /// </summary>
    public class ReqKeyCabinetShowAddress : ReqBase
    {
        public Byte KeyNum { get; set; }
        public ReqKeyCabinetShowAddress() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.ShowAddress;
        }
        internal override void SendPacked()
        {
            // The slot whose address should be shown, sent as a one-byte payload.
            CmdData = new byte[]
            {
                KeyNum
            };
        }
    }
    /// <summary>
    /// 强制开锁
    /// </summary>
    public class ReqKeyCabinetForcedUnlock : ReqBase
    {
        public Byte KeyNum { get; set; }
        public UInt16 OpenTime { get; set; }
        public ReqKeyCabinetForcedUnlock() : base()
        {
            CmdType = eCmdType.KeyCabinet;
            CmdTag = (byte)eKeyCabinet.ForcedUnlock;
        }
        internal override void SendPacked()
        {
            // Same three-byte layout as ReqKeyCabinetOpenKeyLock, KeyNum then the two OpenTime
            // bytes, but sent under the ForcedUnlock tag.
            Byte[] parm = SdkApi.Share.Comm.CustomConvert.DataConverts.Ushort2Bytes(OpenTime);
            CmdData = new byte[]
            {
                KeyNum,parm[0],parm[1]
            };
        }
    }

}
