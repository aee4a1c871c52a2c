// Stand-in for the TouchSocket package (2.0 API), which the registry does not serve: the Core
// members that the Zenrivan C001 SDK (008) uses to cut frames out of a byte stream, and the
// ReceivedInput entry that ZenrivanCtrlServer feeds received bytes into.
using System;
using System.Collections.Generic;

namespace TouchSocket.Core
{
    /// <summary>
    /// What Filter tells the adapter: wait for more bytes, a request is complete, or carry on with
    /// the bytes after those already read.
    /// </summary>
    public enum FilterResult
    {
        Cache,
        Success,
        GoOn
    }

    /// <summary>
    /// A parsed request.
    /// </summary>
    public interface IRequestInfo
    {
    }

    /// <summary>
    /// A read cursor over received bytes.
    /// </summary>
    public class ByteBlock
    {
        private readonly byte[] buffer;

        public ByteBlock(byte[] buffer)
        {
            this.buffer = buffer;
        }

        public int Pos { get; set; }

        public int CanReadLen => buffer.Length - Pos;

        /// <summary>
        /// Reads up to length bytes from Pos on and moves Pos past them.
        /// </summary>
        public int Read(out byte[] data, int length)
        {
            data = new byte[Math.Min(length, CanReadLen)];
            Array.Copy(buffer, Pos, data, 0, data.Length);
            Pos += data.Length;
            return data.Length;
        }
    }

    /// <summary>
    /// Cuts requests out of a byte stream with the derived class's Filter; bytes of an incomplete
    /// request are kept until the next input.
    /// </summary>
    public abstract class CustomDataHandlingAdapter<TRequest> where TRequest : class, IRequestInfo
    {
        private byte[] cache = new byte[0];

        /// <summary>
        /// Called with each complete request.
        /// </summary>
        public Action<TRequest> Received { get; set; }

        protected abstract FilterResult Filter(in ByteBlock byteBlock, bool beCached, ref TRequest request, ref int tempCapacity);

        public void ReceivedInput(byte[] data, int length)
        {
            var all = new byte[cache.Length + length];
            Array.Copy(cache, all, cache.Length);
            Array.Copy(data, 0, all, cache.Length, length);
            var block = new ByteBlock(all);
            var tempCapacity = 0;
            while (block.CanReadLen > 0)
            {
                TRequest request = null;
                var start = block.Pos;
                var result = Filter(block, cache.Length > 0, ref request, ref tempCapacity);
                if (result == FilterResult.Cache)
                {
                    block.Pos = start;
                    break;
                }
                if (result == FilterResult.Success)
                {
                    Received?.Invoke(request);
                }
            }
            block.Read(out cache, block.CanReadLen);
        }
    }
}
