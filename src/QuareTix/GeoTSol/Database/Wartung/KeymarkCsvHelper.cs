using System;
using System.IO;
using QuareTix.GeoTSol.Wartung.Properties;

namespace QuareTix.GeoTSol.Database.Wartung
{
    /// <summary>
    /// The Keymark folders under the base folder of the settings, and reading the scanned CSV
    /// files.
    /// </summary>
    public static class KeymarkCsvHelper
    {
        public static string BaseFolder => Settings.Default.KeymarkBaseFolder;

        public static string CsvFolder => Path.Combine(BaseFolder, "CSV");

        public static string ArchiveTodayFolder => Path.Combine(BaseFolder, "Archiv", DateTime.Today.ToString("yyyy-MM-dd"));

        public static KeymarkHeatpumpList ReadManufacturer(string path, IDatabase database) => throw new NotImplementedException();

        public static void ReadCsvFilesForManufacturer(KeymarkHeatpumpList list) => throw new NotImplementedException();

        public static void UpdateCompanyInfo(KeymarkHeatpumpList list, IDatabase database) => throw new NotImplementedException();
    }
}
