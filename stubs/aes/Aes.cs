// Stand-in for the device maker's native AES DLL (Windows only) that SD_TCP encrypts the account
// password with on TCP interface version 3 and later: a managed AES-128-CBC over the same buffer.
using System;
using System.Security.Cryptography;

namespace KM_MES_AES
{
    public static class Aes
    {
        /// <summary>
        /// Encrypts the first nDataLen bytes of pbyData in place (zero padded to 16 bytes) with the first
        /// 16 bytes of pbyKey, CBC, zero IV, and gives the encrypted length in nOutLen. nMode is taken as the
        /// caller passes it.
        /// </summary>
        public static void KM_MES_AES_CBC_EncryptWord(byte[] pbyData, int nDataLen, int nMode, byte[] pbyKey, ref int nOutLen)
        {
            byte[] key = new byte[16];
            Array.Copy(pbyKey, key, Math.Min(16, pbyKey.Length));
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.Zeros;
                aes.Key = key;
                aes.IV = new byte[16];
                byte[] result = aes.CreateEncryptor().TransformFinalBlock(pbyData, 0, nDataLen);
                Array.Copy(result, pbyData, Math.Min(result.Length, pbyData.Length));
                nOutLen = result.Length;
            }
        }
    }
}
