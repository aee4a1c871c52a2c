/*
 * Lists Hfr8 module commands as consecutive codes 0x01 to 0x0B with Description labels, covering
 * addressing, identification, Uid reporting and module count.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
	/// <summary>
	/// Hfr8模块枚举
	/// </summary>
	public enum eHfr8Module
	{
		[Description("设置地址")]
		SetAddr = 0x01,

		[Description("获取序列号")]
		GetSerialNum = 0x02,

		[Description("获取版本信息")]
		GetVersion = 0x03,

		[Description("Uid上报")]
		UidReport = 0x04,

		/// <summary>
		/// The query and the setting of the Uid report interval are adjacent codes, 0x05 and 0x06.
		/// </summary>
		[Description("查询Uid上报间隔")]
		GetReportTime = 0x05,

		[Description("设置Uid上报间隔")]
		SetReportTime = 0x06,

		[Description("设置模块数量")]
		SetCount = 0x07,

		[Description("获取模块数量")]
		GetCount = 0x08,

		[Description("查找模块")]
		FindHfr8 = 0x09,

		[Description("获取标签")]
		GetTag = 0x0A,

		[Description("上报开关")]
		ReportOnOff = 0x0B,
	}
}
