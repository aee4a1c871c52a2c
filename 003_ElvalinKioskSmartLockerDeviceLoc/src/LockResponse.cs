/*
 * Parses a reply frame into board id, message type, payload and result code. CheckMessage verifies
 * the header, then the checksum, then the length byte, throwing on the first mismatch.
 * IsValidMessage turns any exception into false, while the constructor keeps the exception text in
 * ResultMessage and leaves Result at 0xffff, so IsSuccess stays false.
 */
using System;
using System.Linq;

namespace Elvalin.Kiosk.SmartLocker.Device.Locks
{
    public class LockResponse : LockMessage
    {
        public static bool IsValidMessage(byte[] message)
        {
            try
            {

                return CheckMessage(message);
            }
            catch (Exception)
            {

                return false;
            }
        }


        private static bool CheckMessage(byte[] message)
        {
            // Empty input returns false without throwing, so the constructor keeps "No response".
            if (message.Length == 0) return false;
            bool result = true;
            for (int i = 0; i < Header.Length; i++)
            {
                // A frame shorter than the header throws IndexOutOfRangeException here.
                result &= (Header[i] == message[i]);
            }
            if (!result)
            {
                throw new ArgumentException("Invalid header");
            }

            var checkSum = GetCRC(message.Take(message.Length -1).ToArray());
            if ( checkSum != message.Last()) throw new ArgumentException("Invalid crc");

            // Byte 4 must equal the total frame length, matching how Message() fills it.
            if (message[4] != message.Length)
            {
                throw new ArgumentException("Invalid message length");
            }

            return result;


        }

        public bool IsSuccess { get { return Result == 0; } }

        public ushort Result { get; set; } = 0xffff;
        public string ResultMessage { get; set; } = "No response";

        public LockResponse(byte[] message) : base( )
        {
            
            try
            {
                if (!CheckMessage(message)) return;
            }
            catch (Exception ex)
            {
                ResultMessage = ex.Message;
                return;
            }

            Data = new byte[0];
            BoardId = message[5];
            MessageType = (MessageType)message[6];

            
            // Data is whatever lies between the type byte and the checksum; when there is none it
            // stays empty and the reply has no result.
            if( message[ 4 ] - ServiceLength > 0)
                Data = message.Skip(7).Take(message[4] - ServiceLength).ToArray();
            if (Data.Length > 0)
            {
                // A 10-byte frame gives 2 data bytes at positions 7 and 8; the first is the result
                // code, with 0 meaning success.
                Result = Data[0];
                ResultMessage = "Success";
            }
            else ResultMessage = "No data";

        }

    }
}
