namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// Finger-vein command tags; the log line reads a tag through it, and an unnamed tag is logged
    /// by its number.
    /// </summary>
    public enum eFinger
    {
    }
}
