/*
 * Request messages for a door's function settings. Each class chooses a command type in its
 * constructor, DoorFuncSet to write or DoorFuncGet to read, together with a tag from eDoorFunc.
 * Set classes override SendPacked to lay their properties into CmdData in a fixed byte layout. Get
 * classes set only type and tag, so ReqBase's own SendPacked applies to them. Booleans travel as
 * one byte, 1 or 0, and UInt16 values are converted with DataConverts.Ushort2Bytes.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.CkTcp.Device.Msg
{
    /// <summary>
    /// 设置门写卡列表
    /// </summary>
    public class ReqSetDoorWriteListAutoAdd : ReqBase
    {
        public bool IsEnable { get; set; }

        public UInt16 AccmulativeTime { get; set; }

        public UInt16 AccmulativeCount { get; set; }

        public ReqSetDoorWriteListAutoAdd() : base()
        {
            CmdType = eCmdType.DoorFuncSet;
            CmdTag = (byte)eDoorFunc.WhiteListAuto;
        }

        internal override void SendPacked()
        {
            // CmdData is five bytes: the enable flag at 0, the time at 1–2 and the count at 3–4.
            // The fixed size expects Ushort2Bytes to return two bytes.
            Byte parmEn = (byte)(IsEnable ? 1 : 0);
            Byte[] parmTime = DataConverts.Ushort2Bytes(AccmulativeTime);
            Byte[] parmCount = DataConverts.Ushort2Bytes(AccmulativeCount);
            CmdData = new byte[1 + 2 + 2];
            int index = 0;
            CmdData[index++] = parmEn;
            Array.Copy(parmTime, 0, CmdData, index, parmTime.Length);
            // After this step index is 3, so the count lands directly after the two time bytes.
            index += parmTime.Length;
            Array.Copy(parmCount, 0, CmdData, index, parmCount.Length);
        }
    }
    /// <summary>
    ///  设置门累计报警时间
    /// </summary>
    public class ReqSetDoorAlarmCount : ReqBase
    {
        public bool IsEnable { get; set; }

        public UInt16 AccmulativeCount { get; set; }

        public ReqSetDoorAlarmCount() : base()
        {
            CmdType = eCmdType.DoorFuncSet;
            CmdTag = (byte)eDoorFunc.AlarmCount;
        }

        internal override void SendPacked()
        {
        
            Byte parmEn = (byte)(IsEnable ? 1 : 0);
            Byte[] parmCount = DataConverts.Ushort2Bytes(AccmulativeCount);
            // Three bytes: the flag at 0 and the count at 1–2.
            CmdData = new byte[1 + 2];
            CmdData[0] = parmEn;
            Array.Copy(parmCount, 0, CmdData, 1, parmCount.Length);
        }
    }
    /// <summary>
    ///  设置门类型位
    /// </summary>
    public class ReqSetDoorFuncEnable : ReqBase
    {
        public bool IsEnable { get; set; }

        public ReqSetDoorFuncEnable() : base()
        {
            CmdType = eCmdType.DoorFuncSet;
            CmdTag = (byte)eDoorFunc.FuncEnable;
        }

        internal override void SendPacked()
        {
            Byte parmEn = (byte)(IsEnable ? 1 : 0);
            // The whole payload is this single flag byte.
            CmdData = new Byte[] { parmEn };
        }
    }
    /// <summary>
    /// 设置定时工作时间开关门
    /// </summary>
    public class ReqSetDoorStartOrStopWrokTime : ReqBase
    {
        public Boolean IsEnable { get; set; }
        public Byte StartHour { get; set; }
        public Byte StartMinute { get; set; }
        
        public Byte StopHour { get; set; }
        public Byte StopMinute { get; set; }

        public ReqSetDoorStartOrStopWrokTime() : base()
        {
            CmdType = eCmdType.DoorFuncSet;
            CmdTag = (byte)eDoorFunc.StartStopArg;
        }

        internal override void SendPacked()
        {
            Byte parmEn = (byte)(IsEnable ? 1 : 0);
            // Five bytes in the order flag, start hour, start minute, stop hour, stop minute.
            // Hours and minutes are sent as given, with no range check here.
            CmdData = new Byte[] { parmEn, StartHour, StartMinute, StopHour, StopMinute };
        }
    }
    /// <summary>
    /// 设置门端参数
    /// </summary>
    public class ReqSetDoorArgMsg : ReqBase
    {
        public SdkApi.Modules.Zenrivan.C001.Device.Info.DoorFunc.DoorArg DoorArg { get; set; }

        public ReqSetDoorArgMsg() : base()
        {
            CmdType = eCmdType.DoorFuncSet;
            CmdTag = (byte)eDoorFunc.DoorMsg;
        }

        internal override void SendPacked()
        {
            // The door arguments are serialized to JSON bytes and copied into a new array of the
            // same length, so CmdData does not share the serializer's array.
            Byte[] parm = DataConverts.Composite_JSON_Bytes(DoorArg);
            int pLen = parm.Length;
            CmdData = new Byte[pLen];
            Array.Copy(parm, 0, CmdData, 0, pLen);
        }
    }   
    /// <summary>
    /// 获取门写卡列表
    /// </summary>
    public class ReqGetDoorWriteListAutoAdd : ReqBase
    {
        public bool IsEnable { get; set; }

        public UInt16 AccmulativeTime { get; set; }

        public UInt16 AccmulativeCount { get; set; }

        /// <summary>
        /// Uses the same WhiteListAuto tag as the set request but with DoorFuncGet. Since there is
        /// no SendPacked override, the packing comes from ReqBase.
        /// </summary>
        public ReqGetDoorWriteListAutoAdd() : base()
        {
            CmdType = eCmdType.DoorFuncGet;
            CmdTag = (byte)eDoorFunc.WhiteListAuto;
        }
    }
    /// <summary>
    ///  获取门累计报警时间
    /// </summary>
    public class ReqGetDoorAlarmCount : ReqBase
    {
        public bool IsEnable { get; set; }

        public UInt16 AccmulativeCount { get; set; }

        /// <summary>
        /// A read of the AlarmCount setting; it differs from ReqSetDoorAlarmCount only in command
        /// type and in having no packing of its own.
        /// </summary>
        public ReqGetDoorAlarmCount() : base()
        {
            CmdType = eCmdType.DoorFuncGet;
            CmdTag = (byte)eDoorFunc.AlarmCount;
        }
    }
    /// <summary>
    ///  获取门类型位
    /// </summary>
    public class ReqGetDoorFuncEnable : ReqBase
    {
        public bool IsEnable { get; set; }

        /// <summary>
        /// A read of the FuncEnable flag under DoorFuncGet, packed by ReqBase.
        /// </summary>
        public ReqGetDoorFuncEnable() : base()
        {
            CmdType = eCmdType.DoorFuncGet;
            CmdTag = (byte)eDoorFunc.FuncEnable;
        }
    }
    /// <summary>
    /// 获取定时工作时间开关门
    /// </summary>
    public class ReqGetDoorStartOrStopWorkTime : ReqBase
    {
        public Boolean IsEnable { get; set; }
        public Byte StartHour { get; set; }
        public Byte StartMinute { get; set; }

        public Byte StopHour { get; set; }
        public Byte StopMinute { get; set; }

        /// <summary>
        /// A read of the StartStopArg times under DoorFuncGet, packed by ReqBase.
        /// </summary>
        public ReqGetDoorStartOrStopWorkTime() : base()
        {
            CmdType = eCmdType.DoorFuncGet;
            CmdTag = (byte)eDoorFunc.StartStopArg;
        }
    }
    /// <summary>
    /// 获取门端参数
    /// </summary>
    public class ReqGetDoorArgMsg : ReqBase
    {
        public SdkApi.Modules.Zenrivan.C001.Device.Info.DoorFunc.DoorArg DoorArg { get; set; }

        /// <summary>
        /// A read of the DoorMsg arguments; nothing is serialized here, unlike ReqSetDoorArgMsg.
        /// </summary>
        public ReqGetDoorArgMsg() : base()
        {
            CmdType = eCmdType.DoorFuncGet;
            CmdTag = (byte)eDoorFunc.DoorMsg;
        }
    }
}
