using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// Encrypts the passwords the settings files hold (SMTP, MFP administrator, backup and
    /// destination logins). The AES key is made once on this machine and kept in the registry
    /// (HKEY_LOCAL_MACHINE\SOFTWARE\DRADEVIO\SortExpert\Crypto), which the services and the
    /// settings program share. The stored form is Base64 of the IV followed by the cipher text;
    /// an empty password stays empty.
    /// </summary>
    public static class PasswordCriptAccess
    {
        private const string m_conKey = @"SOFTWARE\DRADEVIO\SortExpert\Crypto";
        private const string m_conValue = "Key";
        private static readonly object m_LockObject = new object();

        /// <summary>暗号化して文字列を返す</summary>
        public static string RegSetStrCrypto(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = GetKey();
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    byte[] stored = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, stored, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, stored, aes.IV.Length, cipher.Length);
                    return Convert.ToBase64String(stored);
                }
            }
        }

        /// <summary>暗号化された文字列を復号して返す</summary>
        public static string RegGetStrCrypto(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            byte[] stored = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            {
                aes.Key = GetKey();
                byte[] iv = new byte[aes.BlockSize / 8];
                Buffer.BlockCopy(stored, 0, iv, 0, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(stored, iv.Length, stored.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        /// <summary>
        /// The machine's key; the first call makes and stores it.
        /// </summary>
        private static byte[] GetKey()
        {
            lock (m_LockObject)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(m_conKey))
                {
                    string stored = key.GetValue(m_conValue) as string;
                    if (string.IsNullOrEmpty(stored))
                    {
                        byte[] newKey = new byte[32];
                        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                        {
                            rng.GetBytes(newKey);
                        }
                        stored = Convert.ToBase64String(newKey);
                        key.SetValue(m_conValue, stored);
                    }
                    return Convert.FromBase64String(stored);
                }
            }
        }
    }
}
