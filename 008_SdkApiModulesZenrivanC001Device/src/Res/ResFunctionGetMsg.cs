using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询设备出厂设置应答
    /// </summary>
    public class ResFunctionGetMsg : ResBase
    {
        /// <summary>
        /// 使能，表示此项是否开启 0:关闭 1:使能
        /// </summary>
        public byte IsEnable { get; set; }

        /// <summary>
        /// 温湿度类型： 0 敲想， 1 循科，2.SHT30
        /// </summary>
        public byte HumitureType { get; set; }

        /// <summary>
        /// 串口锁数量
        /// </summary>
        public byte Rs485LockCount { get; set; }

        /// <summary>
        /// 格子锁数量
        /// </summary>
        public byte DevLockCount { get; set; }

        /// <summary>
        /// 副门锁数量
        /// </summary>
        public byte ViceDoorEnable { get; set; }

        /// <summary>
        /// 0=继电器锁 1=弹子锁
        /// </summary>
        public byte LockType { get; set; }

        /// <summary>
        /// 0=敲想,1=佐科,2=JK
        /// </summary>
        public byte FingerType { get; set; }

        /// <summary>
        /// 0=不使能,1=主机使能,2=副机使能
        /// </summary>
        public byte DialupType { get; set; }

        /// <summary>
        /// 0=E001
		///1=FF001
		///2=TB001
		///3=0F系列
        /// </summary>
        public byte HfType { get; set; }

        /// <summary>
        /// 预备设置开锁格子数量
        /// </summary>
        public byte EnableLockCount { get; set; } = 0;

        /// <summary>
        /// None of the factory settings are parsed here; every field stays at its default, zero.
        /// </summary>
        internal ResFunctionGetMsg(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
