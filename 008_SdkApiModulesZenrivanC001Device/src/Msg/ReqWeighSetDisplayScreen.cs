/*
 * Controls a weighing unit's screen, such as switching the backlight or clearing the display,
 * under the Weigh type and SetDisplayScreen tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 控制称重单元屏幕显示 开关背光或清除显示数据
    /// </summary>
    public class ReqWeighSetDisplayScreen:ReqBase
    {
        public byte ScaleAddr { get; set; }
        public byte OperationType { get; set; }

        public byte[] ArgData { get; set; }
        public ReqWeighSetDisplayScreen()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.SetDisplayScreen;
        }
        internal override void SendPacked()
        {
            int offset = 0;
            // Lays out the payload as ScaleAddr, OperationType, then all of ArgData, so it is
            // ArgData.Length + 2 bytes and an empty ArgData gives 2. ArgData must not be null.
            CmdData = new byte[ArgData.Length + 2];
            CmdData[offset++] = ScaleAddr;
            CmdData[offset++] = OperationType;
            Array.Copy(ArgData, 0, CmdData, offset, ArgData.Length);
        }
    }
}
