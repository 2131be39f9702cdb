/*
 * Turns a scanned Keymark folder into objects for the maintenance import. ReadManufacturer makes
 * one KeymarkHeatpumpList per manufacturer folder and matches its company through
 * UpdateCompanyInfo. ReadCsvFilesForManufacturer then adds one KeymarkHeatpump per CSV file, which
 * ReadCsvFile builds from key/value rows and rates Ok, Warnung, Fehler or Ignoriert. The folder
 * locations derive from the KeymarkBaseFolder setting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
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

        /// <summary>
        /// Named after today's date as year-month-day, so it changes at midnight.
        /// </summary>
        public static string ArchiveTodayFolder => Path.Combine(BaseFolder, "Archiv", DateTime.Today.ToString("yyyy-MM-dd"));

        #region Hersteller

        /// <summary>
        /// A manufacturer folder of the scan: name and scan date from Hersteller.txt, and the
        /// database company of that name. The CSV files are read later.
        /// </summary>
        public static KeymarkHeatpumpList ReadManufacturer(string path, IDatabase database)
        {
            // The folder name serves as the manufacturer name unless Hersteller.txt gives one.
            KeymarkHeatpumpList list = new KeymarkHeatpumpList
            {
                Folder = path,
                Herstellername = Path.GetFileName(path),
                HasKeymarkProducts = true
            };

            string infoFile = Path.Combine(path, "Hersteller.txt");
            if (File.Exists(infoFile))
            {
                string[] lines = File.ReadAllLines(infoFile, Encoding.UTF8);
                if (lines.Length > 0 && !string.IsNullOrWhiteSpace(lines[0]))
                    list.Herstellername = lines[0].Trim();
                // The second line, if it parses as a date in invariant culture, becomes
                // KeymarkDate; otherwise KeymarkDate stays DateTime.MinValue.
                if (lines.Length > 1 && DateTime.TryParse(lines[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime date))
                    list.KeymarkDate = date;
            }

            UpdateCompanyInfo(list, database);
            return list;
        }

        /// <summary>
        /// Company of the manufacturer: by its exact name, else by one of the alternate names.
        /// </summary>
        public static void UpdateCompanyInfo(KeymarkHeatpumpList list, IDatabase database)
        {
            List<FbCompany> companies = database.GetCompanies();
            // Both comparisons are exact and case-sensitive, so a name that differs only in case
            // or spacing finds no company.
            list.Company = companies.FirstOrDefault(c => c.Name == list.Herstellername);
            list.HasAlternateCompanyName = false;
            if (list.Company == null)
            {
                list.Company = companies.FirstOrDefault(c => c.AlternateNames.Contains(list.Herstellername));
                list.HasAlternateCompanyName = list.Company != null;
            }
        }

        #endregion

        #region CSV-Dateien

        public static void ReadCsvFilesForManufacturer(KeymarkHeatpumpList list)
        {
            if (list.Folder == null)
                return;

            // Files are taken in sorted path order and appended to whatever the list already
            // holds.
            foreach (string file in Directory.GetFiles(list.Folder, "*.csv").OrderBy(f => f))
                list.Add(ReadCsvFile(file));
        }

        /// <summary>
        /// One model: the ves_ rows of the scan and the EN 14511 rated values at 35 and 55 degC.
        /// </summary>
        private static KeymarkHeatpump ReadCsvFile(string file)
        {
            KeymarkHeatpump wp = new KeymarkHeatpump { CsvFileFullPath = file, Name = Path.GetFileNameWithoutExtension(file) };
            // fehler and warnung collect over the whole file and decide ImportStatus at the end.
            bool fehler = false;
            // Leistung und Antrieb je Variante und Bedingung (c3..c7), in kW
            Dictionary<string, double[]> paare = new Dictionary<string, double[]>();
            string masse = null;

            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                List<string> f = SplitCsvLine(line);
                // Rows need at least four fields: a leading field, the key in the second, the
                // value in the third and a condition in the fourth; shorter rows, empty lines
                // included, are skipped.
                if (f.Count < 4)
                    continue;
                string value = f[2].Trim();
                switch (f[1])
                {
                    case "ves_type":
                        wp.Typ = value;
                        break;
                    case "ves_refrigerant":
                        wp.Kaeltemittel = value;
                        break;
                    case "ves_refrigerant_mass":
                        masse = value;
                        break;
                    case "ves_subtype_title":
                        if (value.Length > 0)
                            wp.Name = value;
                        break;
                    case "EN14511_2_001":
                    case "EN14511_2_002":
                        // Only conditions 4 and 5 are used; below they become a sink temperature
                        // of 35 or 55 degC.
                        if (f[3] != "4" && f[3] != "5")
                            break;
                        if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double kW))
                        {
                            wp.ImportMessages.AppendLine($"{f[1]}: '{value}' ist keine Zahl.");
                            fehler = true;
                            break;
                        }
                        // Rows with the same leading field and the same fields from the fourth on
                        // share a key; _001 fills slot 0, used as heating power, and _002 fills
                        // slot 1, used as drive power.
                        string key = f[0] + "|" + string.Join("|", f.Skip(3));
                        if (!paare.ContainsKey(key))
                            paare[key] = new[] { double.NaN, double.NaN };
                        paare[key][f[1] == "EN14511_2_001" ? 0 : 1] = kW;
                        break;
                }
            }

            // Without a type nothing else is checked and the model is marked Fehler.
            if (string.IsNullOrEmpty(wp.Typ))
            {
                wp.ImportMessages.AppendLine("Wärmepumpentyp fehlt.");
                wp.ImportStatus = KeymarkImportStatus.Fehler;
                return wp;
            }

            double tQuelle;
            // The type fixes the source temperature for all points of the model: 0, 10 or 7 degC.
            // Any other type makes the whole model Ignoriert.
            switch (wp.Typ)
            {
                case "Brine/Water": tQuelle = 0; break;
                case "Water/Water": tQuelle = 10; break;
                case "Air/Water": tQuelle = 7; break;
                default:
                    wp.ImportMessages.AppendLine($"Wärmepumpentyp '{wp.Typ}' wird ignoriert.");
                    wp.ImportStatus = KeymarkImportStatus.Ignoriert;
                    return wp;
            }

            foreach (var paar in paare)
            {
                // A pair missing either value, for example one with only a _001 row, gives no
                // point and no message.
                if (double.IsNaN(paar.Value[0]) || double.IsNaN(paar.Value[1]))
                    continue;
                // Example: rows 'm,EN14511_2_001,10.5,4' and 'm,EN14511_2_002,2.1,4' give key
                // 'm|4' and, for Brine/Water, the point 0/35 degC with 10500 W heating and 2100 W
                // drive power.
                wp.Pruefpunkte.Add(new FbPruefpunkt
                {
                    T_Quelle = tQuelle,
                    T_Senke = paar.Key.Split('|')[1] == "4" ? 35 : 55,
                    P_Heizen = paar.Value[0] * 1000,
                    P_Antrieb = paar.Value[1] * 1000,
                    Leistungsstufe = Leistungsstufe.Nenn
                });
            }

            if (wp.Pruefpunkte.Count == 0)
            {
                wp.ImportMessages.AppendLine("Keine Prüfpunkte (EN14511_2_001/002 bei 35 °C oder 55 °C) gefunden.");
                fehler = true;
            }

            bool warnung = false;
            if (string.IsNullOrEmpty(wp.Kaeltemittel))
            {
                wp.ImportMessages.AppendLine("Kältemittel fehlt.");
                warnung = true;
            }

            if (string.IsNullOrEmpty(masse))
            {
                wp.ImportMessages.AppendLine("Kältemittelmenge fehlt.");
                warnung = true;
            }
            else
            {
                // Only the leading number counts: '1,25 kg' gives 1.25, while a text that starts
                // otherwise, such as 'ca. 2', is an error.
                Match zahl = Regex.Match(masse, @"^\d+([.,]\d+)?");
                if (zahl.Success)
                {
                    wp.KaeltemittelMenge = double.Parse(zahl.Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                }
                else
                {
                    wp.ImportMessages.AppendLine($"Kältemittelmenge '{masse}' ist keine Zahl.");
                    fehler = true;
                }
            }

            // Errors outrank warnings, so a model with both is Fehler.
            wp.ImportStatus = fehler ? KeymarkImportStatus.Fehler : warnung ? KeymarkImportStatus.Warnung : KeymarkImportStatus.Ok;
            return wp;
        }

        /// <summary>
        /// The fields of a CSV line, quotes removed ("" inside quotes is one quote).
        /// </summary>
        private static List<string> SplitCsvLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            // Example: a,"b,""c""",d gives a, b,"c" and d; an empty line gives one empty field.
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                // An unclosed quote keeps every later comma inside the current field.
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
                    field.Append(line[i++]);
                else if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }

        #endregion
    }
}
