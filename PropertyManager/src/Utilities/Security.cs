using System;

namespace PropertyManager.Utilities
{
    public static class Security
    {
        /// <summary>
        /// Sets the Registered setting from the stored product key; no key, or one that fails
        /// the check, means the trial
        /// </summary>
        public static void CheckCurrentRegistrationStatus()
        {
            string str_Key = Properties.Settings.Default.ProductKey;
            Properties.Settings.Default.Registered = str_Key != "" && new PropertyManagerLicense.Key().CheckKey(str_Key);
            Properties.Settings.Default.Save();
        }
    }
}
