using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取设备参数
    /// </summary>
    public class ReqFingerprintDevParameter : ReqBase
    {
        /// <summary>
        /// 参数类型
        ///1：读取超时参数
        ///2：写入超时参数：TTT
        ///3：读取设备ID
        ///4：写入设备ID
        ///5：读取应用版本
        ///6：读取设备SN
        ///7：读取已注册指纹信息
        ///8：读取设备指纹最大值
        ///9：读取已注册用户数
        ///10：读取设备用户最大个数
        ///11：读取指纹算法版本：
        /// </summary>
        public eParameterType ParameterType { get; set; }
        /// <summary>
        /// 超时时间
        /// <para>0~99：0表示无限等待，1~99表示超时时间；单位秒。</para>
        /// </summary>
        public byte TimeOut { get; set; }
        /// <summary>
        /// 4 字节设备ID。
        /// </summary>
        public string DevId { get; set; }
        /// <summary>
        /// 应用版本号。
        /// </summary>
        public string AppVersion { get; set; }
        /// <summary>
        /// 设备SN号 11个字节。
        /// </summary>
        public string DevSn { get; set; }
        /// <summary>
        /// 当前指纹总量
        /// </summary>
        public int FingerCount { get; set; }
        /// <summary>
        /// 指纹最大值
        /// </summary>
        public int FingerMaxCount { get; set; }
        /// <summary>
        /// 用户数量
        /// </summary>
        public int UserCount { get; set; }
        /// <summary>
        /// 用户最大数
        /// </summary>
        public int UserMaxCount { get; set; }
        /// <summary>
        /// 指纹算法版本
        /// </summary>
        public byte AlgVersion { get; set; }
        /// <summary>
        /// 获取设备参数
        /// </summary>
        public ReqFingerprintDevParameter()
        {
            // Only ParameterType is sent; the other properties go unserialized, including TimeOut
            // and DevId for the write types.
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDevParameter;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The enum is sent as one byte, so its values must fit 0-255.
            CmdData = new byte[1] { (byte)ParameterType };
        }
    }
}
