using System.Configuration;

namespace zensatia.Properties
{
    /// <summary>
    /// How the program reaches the ERP. The defaults point at the local database of the ERP
    /// stand-in (stubs/erp-db.sh); zensatia.exe.config can override them.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Start the ERP with its own stored connection instead of the values below.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool autoUruchom
        {
            get { return (bool)this["autoUruchom"]; }
            set { this["autoUruchom"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("zensatia_erp")]
        public string db
        {
            get { return (string)this["db"]; }
            set { this["db"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("localhost")]
        public string server
        {
            get { return (string)this["server"]; }
            set { this["server"] = value; }
        }

        /// <summary>
        /// True: Windows authentication; false: the database user and password below.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool autentykacja
        {
            get { return (bool)this["autentykacja"]; }
            set { this["autentykacja"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("erp")]
        public string user
        {
            get { return (string)this["user"]; }
            set { this["user"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("erp")]
        public string pass
        {
            get { return (string)this["pass"]; }
            set { this["pass"] = value; }
        }

        /// <summary>
        /// ERP operator; empty leaves the operator to the ERP.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string InsUser
        {
            get { return (string)this["InsUser"]; }
            set { this["InsUser"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string InsHaslo
        {
            get { return (string)this["InsHaslo"]; }
            set { this["InsHaslo"] = value; }
        }
    }
}
