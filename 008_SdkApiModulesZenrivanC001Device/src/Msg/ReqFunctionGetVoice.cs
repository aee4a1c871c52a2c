/*
 * Asks the device for its volume. Only the command type and tag are set, and there is no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取音量
    /// </summary>
    public class ReqFunctionGetVoice:ReqBase
    {

        public ReqFunctionGetVoice()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionVoiceGet;
        }
    }
}
