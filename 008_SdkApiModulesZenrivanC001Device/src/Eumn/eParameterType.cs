namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    public enum eParameterType
    {
        TimeOut=0x01,//超时时间
        DevId=0x02,//设备ID
        AppVersion=0x03,//固件版本
        DevSn=0x04,//设备序列号
        FingerCount=0x05,//当前指纹数
        FingerMaxCount=0x06,//最大指纹数
        /// <summary>
        /// UserCount is 0x08 and UserMaxCount is 0x07; the order here does not follow the values.
        /// </summary>
        UserCount=0x08,//用户数
        UserMaxCount=0x07,//最大用户数
        AlgVersion=0x09,//算法版本
    }
}
