using System;

namespace PropertyManager.Utilities
{
    public static class SMTPHelper
    {
        public static void SendEmail(string From, string To, string Subject, string Body) { }
    }
}
