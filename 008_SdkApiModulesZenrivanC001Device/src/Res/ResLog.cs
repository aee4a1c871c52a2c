/*
 * Turns a request or a received frame into a log record. The constructor that takes a ReqBase and
 * an address passes them to NotifyAdditiveAttributeA and then builds TypeLogStr, a single line of
 * time, direction, command category, command name and frame text. The string constructor only
 * stores a frame. The byte constructor passes the bytes to NotifyAdditiveAttributeA and keeps
 * FrameData along with its hex text. Neither of these two fills TypeLogStr.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert.Extend;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 类型日志返回数据。
    /// </summary>
    public class ResLog : ResBase
    {
        /// <summary>
        /// 原始帧数据
        /// </summary>
        internal byte[] FrameBytes { get; set; }
        /// <summary>
        /// 类型日志返回信息
        /// </summary>
        public string TypeLogStr { get; set; }
        /// <summary>
        /// 是否发送
        /// </summary>
        public bool IsRecv { get; set; } = false;
        /// <summary>
        /// 初始化日志返回类
        /// </summary>
        /// <param name="msg">消息体</param>
        /// <param name="ip">Ip</param>
        /// <param name="isRecv">是否发送、默认为接收</param>
        internal ResLog(ReqBase msg, string ip, bool isRecv = true)
        {
            // IsRecv must be set before GetTypeLog runs because it picks the direction label; the
            // default argument true labels the entry as received.
            this.IsRecv = isRecv;
            // Runs ahead of GetTypeLog, so whatever this call puts into CmdType, CmdTag and
            // FrameStr is what the log text reads.
            this.NotifyAdditiveAttributeA(msg, ip);
            GetTypeLog();
        }

        /// <summary>
        /// 初始化类型日志返回
        /// </summary>
        /// <param name="frame">帧</param>
        internal ResLog(string frame)
        {
            // Only the frame text is kept; TypeLogStr stays null and IsRecv keeps its false
            // initializer.
            this.FrameStr = frame;
        }

        /// <summary>
        /// 日志回复类
        /// </summary>
        /// <param name="recv">接收的数据</param>
        internal ResLog(byte[] recv)
        {
            // FrameBytes is read from FrameData right after this call, so the call has to come
            // first.
            this.NotifyAdditiveAttributeA(recv);
            FrameBytes = this.FrameData;
            // FrameStr is set here to the hex text of FrameBytes.
            FrameStr = DataConverts.Bytes2HexStr(FrameBytes);
        }

        /// <summary>
        /// 获取类型日志信息
        /// </summary>
        private void GetTypeLog()
        {
            // Segments are appended in a fixed order, each in brackets and followed by a dash,
            // except the frame text at the end.
            string str = string.Empty;
            // DateTime.ToString() without a format uses the current culture, so the time text
            // depends on the machine's settings.
            str += $"[{DateTime.Now.ToString()}]-";
            // IsRecv false takes the send label and true takes the receive label.
            str += $"{(IsRecv == false ? "[发送]" : "[接收]")}-";
            string cmdStr;
            // Each case appends a category label and picks the command name; most cast CmdTag to
            // that category's enum and take its GetDescription text, so a Lock frame has its tag
            // read as an eLock value.
            switch (CmdType)
            {
                case eCmdType.Lock:
                    str += "[锁控命令]-";
                    cmdStr = ((eLock)CmdTag).GetDescription();
                    break;
                case eCmdType.LED:
                    str += "[灯控命令]-";
                    cmdStr = ((eLED)CmdTag).GetDescription();
                    break;
                case eCmdType.Finger:
                    str += "[指静脉命令]-";
                    cmdStr = ((eFinger)CmdTag).GetDescription();
                    break;
                case eCmdType.HFCard:
                    str += "[高频卡命令]-";
                    cmdStr = ((eHFCard)CmdTag).GetDescription();
                    break;
                case eCmdType.QRCode:
                    str += "[二维码命令]-";
                    cmdStr = ((eQRCode)CmdTag).GetDescription();
                    break;
                case eCmdType.RFID:
                    str += "[RFID命令]-";
                    cmdStr = ((eRFID)CmdTag).GetDescription();
                    break;
                case eCmdType.Warnning:
                    str += "[警告命令]-";
                    cmdStr = ((eWarnning)CmdTag).GetDescription();
                    break;
                case eCmdType.HartBeat:
                    str += "[心跳命令]-";
                    cmdStr = ((eHartBeat)CmdTag).GetDescription();
                    break;
                // Online uses a fixed name and does not look at CmdTag.
                case eCmdType.Online:
                    str += "[上线命令]-";
                    cmdStr = "上线";
                    break;
                case eCmdType.Humiture:
                    str += "[温湿度命令]-";
                    cmdStr = ((eHumiture)CmdTag).GetDescription();
                    break;
                case eCmdType.Address:
                    str += "[柜号命令]-";
                    cmdStr = ((eAddress)CmdTag).GetDescription();
                    break;
                case eCmdType.Audio:
                    str += "[音频命令]-";
                    cmdStr = ((eAudio)CmdTag).GetDescription();
                    break;
                case eCmdType.Rs485Lock:
                    str += "[级联锁控命令]-";
                    cmdStr = ((e485LockCmd)CmdTag).GetDescription();
                    break;
                // Like Online, this case and the next two use a fixed name instead of reading
                // CmdTag.
                case eCmdType.Rs485Light:
                    str += "[级联灯控命令]-";
                    cmdStr = "灯控";
                    break;
                case eCmdType.Rs485Sterilamp:
                    str += "[级联消毒灯命令]-";
                    cmdStr = "消毒灯";
                    break;
                case eCmdType.CashboxBluetooth:
                    str += "[钱箱蓝牙命令]-";
                    cmdStr = "蓝牙";
                    break;
                case eCmdType.SignalGpi:
                    str += "[信号输入命令]-";
                    cmdStr = ((eSignalGpi)CmdTag).GetDescription();
                    break;
                case eCmdType.InfraredMandate:
                    // InfraredMandate also uses a fixed name, as does Restart below.
                    str += "[红外授权命令]-";
                    cmdStr = "授权";
                    break;

                case eCmdType.DeviceMsg:
                    str += "[设备信息命令]-";
                    cmdStr = ((eDeviceMsg)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.Restart:
                    str += "[重启命令]-";
                    cmdStr = "重启";
                    break;

                case eCmdType.Upgrade:
                    str += "[升级命令]-";
                    cmdStr = ((eUpgrade)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.FunctionSet:
                    str += "[参数设置命令]-";
                    cmdStr = ((eFunctionSet)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.FunctionGet:
                    str += "[参数获取命令]-";
                    cmdStr = ((eFunctionGet)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.WhiteList:
                    str += "[白名单]-";
                    cmdStr = ((eWhiteList)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.FileCabinet:
                    str += "[档案柜]-";
                    cmdStr = ((eFileCabinet)CmdTag).GetDescription(); ;
                    break;
                // DoorFuncGet and DoorFuncSet both read the tag as eDoorFunc, so only the category
                // label tells them apart.
                case eCmdType.DoorFuncGet:
                    str += "[门禁业务查询]-";
                    cmdStr = ((eDoorFunc)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.DoorFuncSet:
                    str += "[门禁业务设置]-";
                    cmdStr = ((eDoorFunc)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.KeyCabinet:
                    str += "[钥匙柜]-";
                    cmdStr = ((eKeyCabinet)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.Fingerprint:
                    str += "[指纹]-";
                    cmdStr = ((eFingerprint)CmdTag).GetDescription(); ;
                    break;
                case eCmdType.Weigh:
                    str += "[称重]-";
                    cmdStr = ((eWeigh)CmdTag).GetDescription();
                    break;
                case eCmdType.Hfr8Module:
                    str += "[HFR8]-";
                    cmdStr = ((eHfr8Module)CmdTag).GetDescription(); ;
                    break;
                // A type with no case is labelled as unknown and gets an empty name, which still
                // appears as an empty pair of brackets.
                default:
                    str += "[未知命令]-";
                    cmdStr = string.Empty;
                    break;
            }
            // For a sent lock request the result reads [time]-[send label]-[lock label]-[name]-
            // followed by FrameStr.
            str += $"[{cmdStr}]-";
            str += this.FrameStr;
            // TypeLogStr is assigned only by this private method, which only the request
            // constructor calls.
            TypeLogStr = str;
        }

    }
}
