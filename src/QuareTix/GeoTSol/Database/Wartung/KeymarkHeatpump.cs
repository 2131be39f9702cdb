/*
 * Holds the result of reading a Keymark scan: per model its values, messages and status, and per
 * manufacturer the model list with its matched company and the comparison results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuareTix.GeoTSol.Database.Wartung
{
    public enum KeymarkImportStatus { Ok, Warnung, Fehler, Ignoriert }

    /// <summary>
    /// One model read from a Keymark CSV file.
    /// </summary>
    public class KeymarkHeatpump
    {
        public string Name { get; set; }
        public KeymarkImportStatus ImportStatus { get; set; }
        public StringBuilder ImportMessages { get; } = new StringBuilder();
        public string CsvFileFullPath { get; set; }
        public string Typ { get; set; }
        public string Kaeltemittel { get; set; }
        public double KaeltemittelMenge { get; set; }
        public List<FbPruefpunkt> Pruefpunkte { get; } = new List<FbPruefpunkt>();
    }

    /// <summary>
    /// The models of one scanned manufacturer, with the database company it belongs to.
    /// </summary>
    public class KeymarkHeatpumpList : List<KeymarkHeatpump>
    {
        public FbCompany Company { get; set; }
        public string Herstellername { get; set; }
        public DateTime KeymarkDate { get; set; }
        public string Folder { get; set; }
        public bool HasKeymarkProducts { get; set; }
        /// <summary>
        /// An empty list is never Ignored, and a single model with any other status makes it false.
        /// </summary>
        public bool Ignored => Count > 0 && this.All(p => p.ImportStatus == KeymarkImportStatus.Ignoriert);
        public bool HasAlternateCompanyName { get; set; }
        public List<Produktvergleich> Produkte { get; } = new List<Produktvergleich>();

        /// <summary>
        /// Hides List.Clear rather than overriding it, so only calls through a KeymarkHeatpumpList
        /// reference also empty Produkte.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            Produkte.Clear();
        }
    }
}
