using System.Net;
using System.Net.Mail;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// The daily summary mail of the documents waiting in the retry queue. Its settings are
    /// workspace preferences: the hour and minute to send at, the SMTP server and the addresses.
    /// </summary>
    public static class EmailNotificationManager
    {
        public static string EMAIL_NOTIFICATION_TIME_HOUR
        {
            get { return PreferencesManager.GetValueOfAttribute("EMAIL_NOTIFICATION_TIME_HOUR"); }
        }

        public static string EMAIL_NOTIFICATION_TIME_MIN
        {
            get { return PreferencesManager.GetValueOfAttribute("EMAIL_NOTIFICATION_TIME_MIN"); }
        }

        /// <summary>
        /// Sends the HTML body to EMAIL_NOTIFICATION_TO through SMTP_SERVER (port SMTP_PORT, 25 by
        /// default), logging in when SMTP_LOGIN is set; SMTP_PWD is stored encrypted.
        /// </summary>
        public static void SendMail(string body)
        {
            int port;
            if (!int.TryParse(PreferencesManager.GetValueOfAttribute("SMTP_PORT"), out port))
            {
                port = 25;
            }
            using (var client = new SmtpClient(PreferencesManager.GetValueOfAttribute("SMTP_SERVER"), port))
            using (var mail = new MailMessage(PreferencesManager.GetValueOfAttribute("EMAIL_NOTIFICATION_FROM"),
                                              PreferencesManager.GetValueOfAttribute("EMAIL_NOTIFICATION_TO")))
            {
                var login = PreferencesManager.GetValueOfAttribute("SMTP_LOGIN");
                if (!string.IsNullOrEmpty(login))
                {
                    client.Credentials = new NetworkCredential(login, Utility.DecryptString(PreferencesManager.GetValueOfAttribute("SMTP_PWD")));
                }
                mail.Subject = OBSConst.PRODUCT_NAME;
                mail.Body = body;
                mail.IsBodyHtml = true;
                client.Send(mail);
            }
        }
    }
}
