/*
 * Plays a voice file with Audio/Start.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqVoicePlay : ReqBase
{
    public byte VoiceFileNum { get; set; }

    public ReqVoicePlay()
    {
        CmdType = eCmdType.Audio;
        CmdTag = (byte)eAudio.Start;
    }

    internal override void SendPacked()
    {
        // The payload is the single VoiceFileNum byte, so files are numbered 0 to 255.
        CmdData = [VoiceFileNum];
    }
}
