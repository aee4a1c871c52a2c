namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Finger
{
    /// <summary>
    /// 认证指纹请求返回的数据协议(子包)
    /// </summary>
    public class FingerChildrenVerify
    {
        #region 协议体
        /// <summary>
        /// 人员ID
        /// </summary>
        public string UserIDStr { get; set; }
        /// <summary>
        /// 人员指纹ID
        /// </summary>
        public byte FingerID { get; set; }
        /// <summary>
        /// 认证结果
        /// </summary>
        public byte VerifyResult { get; set; }
        #endregion
    }
}
