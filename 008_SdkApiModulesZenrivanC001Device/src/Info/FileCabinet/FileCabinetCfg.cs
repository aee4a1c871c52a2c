/*
 * Holds per-layer configuration entries, each pairing a layer with an ant number and an optional
 * version string, and the list starts empty.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.FileCabinet
{
    public class FileCabinetCfg
    {
        public List<CfgModel> sys { get; set; }
            = new List<CfgModel>();
    }

    public class CfgModel
    {
        public int layer { get; set; }

        public int ant { get; set; }
        public string? version { get; set; }
    }
}
