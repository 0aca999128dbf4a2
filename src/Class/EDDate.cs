namespace POS.Class
{
    /// <summary>
    /// Encrypts and decrypts a date as dd/MM/yyyy text (PCS_INFO.Expiry_Date, AUTOENROLL.ExpiryDate).
    /// </summary>
    public static class EDDate
    {
        public static string Encrypt(string text)
        {
            return Cipher.Encrypt(text, "EDDate");
        }

        public static string Decrypt(string text)
        {
            return Cipher.Decrypt(text, "EDDate");
        }
    }
}
