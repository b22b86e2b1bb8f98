using System;
using System.Net;

namespace PropertyManager.Utilities
{
    public class UpdateHelper
    {
        public string NewFileName = "";
        public string NewVersion = "";
        public bool NeedNewFile = false;
        public bool DoneChecking = false;

        /// <summary>
        /// Reads the newest version from version.txt at the update location; NewVersion stays
        /// empty when the site can't be reached
        /// </summary>
        public void CheckForUpdates()
        {
            try
            {
                using (WebClient obj_Client = new WebClient())
                {
                    string str_Version = obj_Client.DownloadString(Properties.Settings.Default.UpdateLocation + "version.txt").Trim();
                    NeedNewFile = new Version(str_Version) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    NewVersion = str_Version;
                }
            }
            catch
            { }
            DoneChecking = true;
        }
    }
}
