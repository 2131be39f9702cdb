namespace QuareTix.GeoTSol.Wartung.Properties
{
    /// <summary>
    /// The program's settings in its config file (App.config).
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// Folder holding the scanned CSV files (CSV) and their archives (Archiv).
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue(@"C:\Keymark")]
        public string KeymarkBaseFolder
        {
            get => (string)this[nameof(KeymarkBaseFolder)];
        }

        /// <summary>
        /// Base address of the Heat Pump Keymark web site.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("https://www.heatpumpkeymark.com")]
        public string KeymarkBaseUrl
        {
            get => (string)this[nameof(KeymarkBaseUrl)];
        }

        /// <summary>
        /// Folder with the subfolders verified-results and results.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue(@"C:\Regressionstests")]
        public string RegressionstestsFolder
        {
            get => (string)this[nameof(RegressionstestsFolder)];
        }
    }
}
