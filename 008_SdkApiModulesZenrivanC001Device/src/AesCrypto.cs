/*
 * Encrypts and decrypts raw bytes with AES in ECB mode without padding, using a key given either
 * as bytes or as a hex string. The string overloads turn both hex inputs into bytes with
 * HexStringToByteArray and pass them to the byte overloads. Each byte overload builds and disposes
 * its own Aes instance per call. An empty string or a null array returns null instead of throwing.
 */
using System.Security.Cryptography;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device
{
    public class AesCrypto
    {
        // AES加密函数
        public static byte[] AesEncrypt(string data,string key)
        {
            if (string.IsNullOrEmpty(data) || string.IsNullOrEmpty(key))
            {
                return null;
            }
            byte[] bytesToEncrypt = HexStringToByteArray(data);
            byte[] keyBytes = HexStringToByteArray(key);
            return AesEncrypt(bytesToEncrypt,keyBytes);
        }
        public static byte[] AesEncrypt(byte[] dataBytes,byte[] keyBytes)
        {
            if (dataBytes == null || keyBytes == null)
            {
                return null;
            }
            using (Aes aesAlg = Aes.Create())
            {
                // ECB encrypts each 16-byte block on its own with no IV. With PaddingMode.None the
                // input length must be a whole multiple of 16 bytes, or TransformFinalBlock
                // throws; 32 hex characters make exactly one block.
                aesAlg.Mode = CipherMode.ECB;
                aesAlg.Padding = PaddingMode.None;
                aesAlg.KeySize = 128;
                aesAlg.Key = keyBytes;
                ICryptoTransform encryptor = aesAlg.CreateEncryptor();
                byte[] encryptedBytes = encryptor.TransformFinalBlock(dataBytes, 0, dataBytes.Length);
                return encryptedBytes;
            }
        }
        // AES解密函数
        public static byte[] AesDecrypt(string encryptedData, string key)
        {
            if (string.IsNullOrEmpty(encryptedData) || string.IsNullOrEmpty(key))
            {
                return null;
            }
            byte[] bytesToDecrypt = HexStringToByteArray(encryptedData);
            byte[] keyBytes = HexStringToByteArray(key);
            return AesDecrypt(bytesToDecrypt, keyBytes);
        }
        public static byte[] AesDecrypt(byte[] encryptedBytes, byte[] keyBytes)
        {
            if (encryptedBytes == null || keyBytes == null)
            {
                return null;
            }
            using (Aes aesAlg = Aes.Create())
            {
                // Decryption uses the same ECB, no-padding settings as AesEncrypt, so it reverses
                // exactly what that method produced with the same key.
                aesAlg.Mode = CipherMode.ECB;
                aesAlg.Padding = PaddingMode.None;
                aesAlg.KeySize = 128;
                aesAlg.Key = keyBytes;
                ICryptoTransform encryptor = aesAlg.CreateDecryptor();
                byte[] encryptedBytes2 = encryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                return encryptedBytes2;
            }
        }
        // 16进制字符串转换成字节数组
        private static byte[] HexStringToByteArray(string hexString)
        {
            // Spaces are removed first, so "0A 1B" and "0A1B" both give {0x0A, 0x1B}. Because the
            // length is halved with integer division, a lone trailing character is not converted,
            // and a non-hex pair makes Convert.ToByte throw.
            hexString = hexString.Replace(" ", "");
            int length = hexString.Length / 2;
            byte[] byteArray = new byte[length];
            for (int i = 0; i < length; i++)
            {
                byteArray[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return byteArray;
        }

    }
}
