namespace SdkApi.Modules.Zenrivan.C001.Device.Info.DoorFunc
{
    /// <summary>
    /// Every field is a string, including the IP, IMEI and coordinates, so nothing here checks
    /// format or range. Keep the property names as written, longintude included, because they are
    /// the field names wherever this model is serialized.
    /// </summary>
    public class DoorArg
    {
        /// <summary>
        /// 仓库编码
        /// </summary>
        public string warehouseCode { get; set; }
        /// <summary>
        /// 仓库类型
        /// </summary>
        public string warehouseType { get; set; }
        /// <summary>
        /// 设备编码
        /// </summary>
        public string deviceCode { get; set; }
        /// <summary>
        /// 设备类型（以设备简在云平台对应的设备类型名称）
        /// </summary>
        public string deviceType { get; set; }
        /// <summary>
        /// 设备型号
        /// </summary>
        public string deviceModel { get; set; }
        /// <summary>
        /// 设备品牌
        /// </summary>
        public string deviceBrand { get; set; }
        /// <summary>
        /// 设备序列号
        /// </summary>
        public string deviceSn { get; set; }
        /// <summary>
        /// 智能机器码
        /// </summary>
        public string machineCode { get; set; }
        /// <summary>
        /// IMEI
        /// </summary>
        public string imei { get; set; }
        /// <summary>
        /// 设备Ip
        /// </summary>
        public string deviceIp { get; set; }
        /// <summary>
        /// 软件名称
        /// </summary>
        public string softName { get; set; }
        /// <summary>
        /// 软件版本
        /// </summary>
        public string softVersion { get; set; }
        /// <summary>
        /// 操作员编码
        /// </summary>
        public string empCode { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public string longintude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public string latitude { get; set; }

    }
}
