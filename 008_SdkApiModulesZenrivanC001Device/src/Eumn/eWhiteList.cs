using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// 白名单枚举
    /// </summary>
    public enum eWhiteList
    {
        /// <summary>
        /// 功能使能设置
        /// </summary>
        [Description("功能使能设置")]
        FuncSet = 0x01,//功能使能设置
        /// <summary>
        /// 功能使能查询
        /// </summary>
        [Description("功能使能查询")]
        FuncGet = 0x02,//功能使能查询
        /// <summary>
        /// 添加白名单
        /// </summary>
        [Description("添加白名单")]
        AddList = 0x03,//添加白名单
        /// <summary>
        /// 删除白名单
        /// </summary>
        [Description("删除白名单")]
        DelList = 0x04,//删除白名单
        /// <summary>
        /// 白名单总数查询
        /// </summary>
        [Description("白名单总数查询")]
        CountGet = 0x05,//白名单总数查询
        /// <summary>
        /// 白名单数据分页查询
        /// </summary>
        [Description("白名单数据分页查询")]
        DataPageGet = 0x06,//白名单数据分页查询
        /// <summary>
        /// 白名单动作参数设置
        /// </summary>
        [Description("白名单动作参数设置")]
        ActionConfigSet = 0x07,//白名单动作参数设置
        /// <summary>
        /// 白名单动作参数查询
        /// </summary>
        [Description("白名单动作参数查询")]
        ActionConfigGet = 0x08,//白名单动作参数查询
        /// <summary>
        /// 白名单对比参数设置
        /// </summary>
        [Description("白名单对比参数设置")]
        ContrastSet = 0x09,//白名单对比参数设置
        /// <summary>
        /// 白名单对比参数查询
        /// </summary>
        [Description("白名单对比参数查询")]
        ContrastGet = 0x0A,//白名单对比参数查询
        /// <summary>
        /// 天数
        /// </summary>
        [Description("设置白名单天数")]
        SetWhiteDay = 0x0B,//设置天数
        /// <summary>
        /// Set and query codes pair up: an odd value writes a setting and the next even value reads
        /// it, as with FuncSet/FuncGet and SetWhiteDay/GetWhiteDay. AddList, DelList, CountGet and
        /// DataPageGet (0x03 to 0x06) do not pair this way.
        /// </summary>
        [Description("获取白名单天数")]
        GetWhiteDay = 0x0C,//获取天数
    }
}
