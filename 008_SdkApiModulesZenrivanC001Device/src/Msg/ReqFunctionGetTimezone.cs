/*
 * Asks the device for its time zone. The request has no payload, and Timezone is a signed byte
 * property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取时区
    /// </summary>
    public class ReqFunctionGetTimezone : ReqBase
    {
        public sbyte Timezone { get; set; }

        public ReqFunctionGetTimezone()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionTimezoneGet;
        }
    }
}
