namespace POS.Class
{
    /// <summary>
    /// Encrypts and decrypts an enrolment number (AUTOENROLL.Enroll_No).
    /// </summary>
    public static class EDLicense
    {
        public static string Encrypt(string text)
        {
            return Cipher.Encrypt(text, "EDLicense");
        }

        public static string Decrypt(string text)
        {
            return Cipher.Decrypt(text, "EDLicense");
        }
    }
}
