// Stand-in for the board maker's SdkApi.Share library, which no registry serves: the byte and text
// conversions that the Zenrivan C001 SDK (008) calls, written from those calls. Integers are
// big-endian, as the frame's length field is.
using System;
using System.Text;
using Newtonsoft.Json;

namespace SdkApi.Share.Comm.CustomConvert
{
    public static class DataConverts
    {
        public static byte[] HexStr_To_Bytes(string hex)
        {
            return Convert.FromHexString((hex ?? "").Replace(" ", ""));
        }

        /// <summary>
        /// The hex of the text's UTF-8 bytes.
        /// </summary>
        public static string Word_To_HexStr(string text)
        {
            return Bytes2HexStr(Encoding.UTF8.GetBytes(text ?? ""));
        }

        public static byte[] Ushort2Bytes(ushort value)
        {
            return new[] { (byte)(value >> 8), (byte)value };
        }

        public static ushort Bytes2Ushort(byte[] bytes)
        {
            return (ushort)Bytes_To_Uint(bytes);
        }

        public static byte[] Int_To_Bytes(int value)
        {
            return Uint_To_Bytes((uint)value);
        }

        public static byte[] Int_To_Bytes(uint value)
        {
            return Uint_To_Bytes(value);
        }

        public static byte[] Uint_To_Bytes(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        /// <summary>
        /// Reads up to four bytes, most significant first; the input is left as it is.
        /// </summary>
        public static uint Bytes_To_Uint(byte[] bytes)
        {
            uint value = 0;
            foreach (var b in bytes)
            {
                value = (value << 8) | b;
            }
            return value;
        }

        public static byte[] Composite_JSON_Bytes(object data)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data));
        }

        public static byte[] ChineseStrToBytes(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? "");
        }

        /// <summary>
        /// Upper-case hex with no separator; null gives an empty string.
        /// </summary>
        public static string Bytes2HexStr(byte[] bytes)
        {
            return bytes == null ? "" : Convert.ToHexString(bytes);
        }

        public static string Bytes_To_ASCII(byte[] bytes)
        {
            return bytes == null ? "" : Encoding.ASCII.GetString(bytes);
        }

        public static byte[] ReadBytes(byte[] source, int start, int length)
        {
            var result = new byte[length];
            Array.Copy(source, start, result, 0, length);
            return result;
        }
    }
}
