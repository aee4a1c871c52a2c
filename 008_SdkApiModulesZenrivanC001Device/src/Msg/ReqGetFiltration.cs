/*
 * Asks for the filtering setting under the FunctionGet type. It sends only the command type and
 * tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    //接卸过滤
    public class ReqGetFiltration : ReqBase
    {
      

        /// <summary>
        /// 获取接卸过滤
        /// </summary>
        public ReqGetFiltration()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionFiltrationGet;
        }
    }
}
