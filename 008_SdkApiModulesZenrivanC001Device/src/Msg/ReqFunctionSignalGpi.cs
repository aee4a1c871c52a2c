/*
 * Reads the GPI signal. The request is identified by command type and tag only, with no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取GPI信号
    /// </summary>
    public class ReqFunctionSignalGpi : ReqBase
    {
       public ReqFunctionSignalGpi()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionSignalGpi;
        }
    }
}
