/*
 * Holds two Gpi signal codes: 0x01 for a status report and 0x02 for a status query.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// 信号输入枚举
    /// </summary>
    public enum eSignalGpi
    {
        [Description("状态上报")]
        Status = 0x01,//状态上报

        [Description("获取状态")]
        GetGpi = 0x02//获取Gpi状态
        
    }
}
