using System;
using System.Net.Mail;

namespace PropertyManager.Utilities
{
    public static class SMTPHelper
    {
        /// <summary>
        /// Sends a plain text message through the SMTP server in the settings; throws when sending fails
        /// </summary>
        public static void SendEmail(string From, string To, string Subject, string Body)
        {
            using (SmtpClient obj_Client = new SmtpClient(Properties.Settings.Default.SmtpHost, Properties.Settings.Default.SmtpPort))
            {
                obj_Client.Send(From, To, Subject, Body);
            }
        }
    }
}
