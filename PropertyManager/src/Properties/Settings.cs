/*
 * Gives typed access to user-scoped settings through one shared, synchronized instance. Each
 * property reads or writes the base indexer under its own name, and DefaultSettingValue supplies
 * the value until the user saves one. Save writes every setting back onto itself before the base
 * save.
 */
using System.Configuration;

namespace PropertyManager.Properties
{
    /// <summary>
    /// The user's settings, saved in user.config
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance for use from several threads; it is built once, when the
        /// class is first used.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves a setting never read as an empty value, so each one is read and set first
        /// </summary>
        public override void Save()
        {
            // Assigning each value to itself leaves every value unchanged but makes the base Save
            // write all of them, defaults included.
            foreach (SettingsProperty obj_Property in Properties)
                this[obj_Property.Name] = this[obj_Property.Name];
            base.Save();
        }

        /// <summary>
        /// Security.CheckCurrentRegistrationStatus overwrites this from the product key and saves,
        /// so a value set here lasts only until that check runs again.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Registered
        {
            get { return (bool)this["Registered"]; }
            set { this["Registered"] = value; }
        }

        /// <summary>
        /// An empty key makes the registration check set Registered to false without testing the
        /// key.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProductKey
        {
            get { return (string)this["ProductKey"]; }
            set { this["ProductKey"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DatabaseDirectory
        {
            get { return (string)this["DatabaseDirectory"]; }
            set { this["DatabaseDirectory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PhotoDirectory
        {
            get { return (string)this["PhotoDirectory"]; }
            set { this["PhotoDirectory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DocumentDirectory
        {
            get { return (string)this["DocumentDirectory"]; }
            set { this["DocumentDirectory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AlarmsEnabled
        {
            get { return (bool)this["AlarmsEnabled"]; }
            set { this["AlarmsEnabled"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("7")]
        public int AlarmTime
        {
            get { return (int)this["AlarmTime"]; }
            set { this["AlarmTime"] = value; }
        }

        /// <summary>
        /// SMTPHelper reads the host and port each time it sends, so a change applies to the next
        /// message.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("localhost")]
        public string SmtpHost
        {
            get { return (string)this["SmtpHost"]; }
            set { this["SmtpHost"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2525")]
        public int SmtpPort
        {
            get { return (int)this["SmtpPort"]; }
            set { this["SmtpPort"] = value; }
        }

        /// <summary>
        /// CheckForUpdates appends version.txt directly to this value, so it must end with a slash,
        /// as the default does.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://localhost:8765/")]
        public string UpdateLocation
        {
            get { return (string)this["UpdateLocation"]; }
            set { this["UpdateLocation"] = value; }
        }
    }
}
