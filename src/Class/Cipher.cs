using System;
using System.Security.Cryptography;
using System.Text;

namespace POS.Class
{
    /// <summary>
    /// The reversible, deterministic encoding of the values that the program stores encrypted
    /// (TerminalInfo.txt, and the dates, flags and enrolment numbers of PCS_INFO and AUTOENROLL).
    /// Each kind of value has its own purpose string, from which its AES key and IV are derived.
    /// </summary>
    internal static class Cipher
    {
        public static string Encrypt(string text, string purpose)
        {
            using (ICryptoTransform t = Create(purpose, true))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string text, string purpose)
        {
            using (ICryptoTransform t = Create(purpose, false))
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        static ICryptoTransform Create(string purpose, bool encrypt)
        {
            byte[] hash = new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes("POS." + purpose));
            byte[] iv = new byte[16];
            Array.Copy(hash, iv, 16);
            Aes aes = Aes.Create();
            return encrypt ? aes.CreateEncryptor(hash, iv) : aes.CreateDecryptor(hash, iv);
        }
    }
}
