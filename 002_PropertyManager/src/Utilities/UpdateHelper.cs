using System;

namespace PropertyManager.Utilities
{
    public class UpdateHelper
    {
        public string NewFileName = "";
        public bool NeedNewFile = false;
        public bool DoneChecking = false;
        public void CheckForUpdates() { }
    }
}
