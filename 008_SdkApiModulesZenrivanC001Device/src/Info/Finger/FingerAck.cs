namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Finger
{
    /// <summary>
    /// 认证指纹请求返回的数据协议
    /// </summary>
    public class FingerAck
    {
        #region 协议体
        /// <summary>
        /// 采集次数
        /// </summary>
        public byte GatherCount { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public byte Result { get; set; }
        /// <summary>
        /// 指纹数据
        /// </summary>
        public byte[] TemplatesByte { get; set; }
        /// <summary>
        /// 指纹数据
        /// </summary>
        public string TemplatesStr { get; set; }
        #endregion
    }
}
