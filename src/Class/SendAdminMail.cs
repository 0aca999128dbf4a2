using System.Configuration;
using System.Net.Mail;

namespace POS.Class
{
    /// <summary>
    /// Mails the administrator through the SMTP server that the program's "SmtpServer" setting names.
    /// </summary>
    public static class SendAdminMail
    {
        public static void SendAdminEmail(string strTo, string strSubject, string strBody)
        {
            string server = ConfigurationManager.AppSettings["SmtpServer"] ?? "localhost";
            using (SmtpClient client = new SmtpClient(server))
            {
                client.Send(new MailMessage(strTo, strTo, strSubject, strBody));
            }
        }
    }
}
