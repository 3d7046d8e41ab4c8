namespace MultiF63xxController.Properties
{
    /// <summary>
    /// User settings of the program. Every value is user-scoped, so it can be changed at run time
    /// and Save() keeps it for the next start.
    /// </summary>
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Folder in which the open dialog starts. Empty until the program first sets it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoadPath
        {
            get { return ((string)(this["LoadPath"])); }
            set { this["LoadPath"] = value; }
        }

        /// <summary>
        /// Folder in which the save dialog starts. Empty until the program first sets it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SavePath
        {
            get { return ((string)(this["SavePath"])); }
            set { this["SavePath"] = value; }
        }

        /// <summary>
        /// Folder in which the message log is saved. Empty until the program first sets it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogPath
        {
            get { return ((string)(this["LogPath"])); }
            set { this["LogPath"] = value; }
        }

        /// <summary>
        /// Address to which the network discovery query is sent; the broadcast address reaches
        /// every instrument on the local network.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255.255.255.255")]
        public string DiscoveryAddress
        {
            get { return ((string)(this["DiscoveryAddress"])); }
            set { this["DiscoveryAddress"] = value; }
        }

        /// <summary>
        /// UDP port on which the instruments answer the network discovery query.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50500")]
        public int DiscoveryPort
        {
            get { return ((int)(this["DiscoveryPort"])); }
            set { this["DiscoveryPort"] = value; }
        }
    }
}
