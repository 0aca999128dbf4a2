namespace POS.Class
{
    /// <summary>
    /// Encrypts and decrypts a True/False flag (AUTOENROLL Status, ActiveFlash, ActiveSms, UActive).
    /// </summary>
    public static class EDIActive
    {
        public static string Encrypt(string text)
        {
            return Cipher.Encrypt(text, "EDIActive");
        }

        public static string Decrypt(string text)
        {
            return Cipher.Decrypt(text, "EDIActive");
        }
    }
}
