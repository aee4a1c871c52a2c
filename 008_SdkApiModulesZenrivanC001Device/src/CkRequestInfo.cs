/*
 * Holds one parsed frame split into header, order block and body; Frame carries the same bytes
 * joined in wire order.
 */
using System.Collections.Generic;
using TouchSocket.Core;

namespace SdkApi.Modules.Zenrivan.C001.Device
{
    /// <summary>
    /// s数据载体
    /// </summary>
    internal class CkRequestInfo : IRequestInfo
    {
        public byte[] Header { get;internal set; }
        public byte[] Order { get;internal set; }
        public byte[] Body { get; internal set; }

        public List<byte> Frame { get; set; } = new List<byte>();
    }
}
