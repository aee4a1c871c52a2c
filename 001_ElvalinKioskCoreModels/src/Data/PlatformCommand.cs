namespace Elvalin.Kiosk.Core.Models.Data
{
    /// <summary>
    /// An operation of a named service, with its payload.
    /// </summary>
    public class PlatformCommand
    {
        public PlatformCommand()
        {
        }

        public PlatformCommand(string service, string operation, object data)
        {
            Service = service;
            Operation = operation;
            Data = data;
        }

        public string Service { get; set; }

        public string Operation { get; set; }

        public object Data { get; set; }
    }
}
