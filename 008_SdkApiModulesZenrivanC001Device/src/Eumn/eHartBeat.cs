using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 心跳指令
/// </summary>
public enum eHartBeat
{
	/// <summary>
	/// 客户端上报
	/// </summary>
	[Description("客户端上报")]
	DeviceHartBeat = 0x01, //客户端上报

	/// <summary>
	/// 服务器心跳应答
	/// </summary>
	[Description("服务器心跳应答")]
	SoftHartBeat = 0x02 //服务器心跳应答
}
