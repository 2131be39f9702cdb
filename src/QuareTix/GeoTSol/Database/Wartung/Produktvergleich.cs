/*
 * Holds, per model, the Keymark data, its conversion to a database heat pump and the stored heat
 * pump, and works out how they differ. Vergleichen compares both sides as text and derives the
 * status from the differences and the source of the stored record; it needs KeymarkFb and
 * DatenbankWp to be set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuareTix.GeoTSol.Database.Wartung
{
    public enum ProduktvergleichStatus { Identisch, Unterschiedlich, Neu, KeymarkDoppelt, Ignoriert, CsvFehler, RoteKarte }

    public class PropertyDifference
    {
        public string PropertyName { get; set; }
        public string KeymarkValue { get; set; }
        public string DatabaseValue { get; set; }
    }

    /// <summary>
    /// A Keymark model and the database heat pump of the same name, and how they compare.
    /// </summary>
    public class Produktvergleich
    {
        public KeymarkHeatpump KeymarkWp { get; set; }
        public FbWaermepumpe KeymarkFb { get; set; }
        public FbWaermepumpe DatenbankWp { get; set; }
        public ProduktvergleichStatus Status { get; set; }
        /// <summary>
        /// A pair made from a leftover database heat pump has no KeymarkWp, so FoundInKeymark is
        /// false for it.
        /// </summary>
        public bool FoundInKeymark => KeymarkWp != null;
        public bool NotFoundInKeymark => KeymarkWp == null;
        public bool FoundInDatabase => DatenbankWp != null;
        public List<PropertyDifference> Differences { get; } = new List<PropertyDifference>();

        /// <summary>
        /// After the database record was written: take the stored state and compare again.
        /// </summary>
        public void UpdateDatenbankWp(FbWaermepumpe datenbankWp)
        {
            // KeymarkFb must already be set, because Vergleichen reads both sides.
            DatenbankWp = datenbankWp;
            Vergleichen();
        }

        #region Vergleich

        /// <summary>
        /// Compares KeymarkFb with DatenbankWp: no difference is Identisch; a difference is
        /// Unterschiedlich where the database record came from Keymark, else RoteKarte.
        /// </summary>
        internal void Vergleichen()
        {
            Differences.Clear();
            Vergleiche("Name", KeymarkFb.Name, DatenbankWp.Name);
            Vergleiche("Typ", KeymarkFb.Typ, DatenbankWp.Typ);
            Vergleiche("Kaeltemittel", KeymarkFb.Kaeltemittel, DatenbankWp.Kaeltemittel);
            Vergleiche("KaeltemittelMenge", Zahl(KeymarkFb.KaeltemittelMenge), Zahl(DatenbankWp.KaeltemittelMenge));
            Vergleiche("Pruefpunkte", Text(KeymarkFb.Pruefpunkte), Text(DatenbankWp.Pruefpunkte));

            if (Differences.Count == 0)
                Status = ProduktvergleichStatus.Identisch;
            else if (DatenbankWp.Datasource == FbDatasource.Keymark)
                Status = ProduktvergleichStatus.Unterschiedlich;
            else
                Status = ProduktvergleichStatus.RoteKarte;
        }

        private void Vergleiche(string propertyName, string keymarkValue, string databaseValue)
        {
            // Null and empty count as equal; the difference keeps the values as given.
            if ((keymarkValue ?? "") != (databaseValue ?? ""))
                Differences.Add(new PropertyDifference { PropertyName = propertyName, KeymarkValue = keymarkValue, DatabaseValue = databaseValue });
        }

        /// <summary>
        /// At most three decimals in invariant culture, so 1.23456 becomes 1.235 and 2.0 becomes 2;
        /// smaller differences do not count.
        /// </summary>
        private static string Zahl(double wert) => wert.ToString("0.###", CultureInfo.InvariantCulture);

        /// <summary>
        /// Sorted by level, sink and source temperature and heating power, so the order of points
        /// in the lists does not matter; a point reads like 'Nenn 0/35 °C: 10500 W / 2100 W'.
        /// </summary>
        private static string Text(IEnumerable<FbPruefpunkt> pruefpunkte) => string.Join("; ", pruefpunkte
            .OrderBy(p => p.Leistungsstufe).ThenBy(p => p.T_Senke).ThenBy(p => p.T_Quelle).ThenBy(p => p.P_Heizen)
            .Select(p => $"{p.Leistungsstufe} {Zahl(p.T_Quelle)}/{Zahl(p.T_Senke)} °C: {Zahl(p.P_Heizen)} W / {Zahl(p.P_Antrieb)} W"));

        #endregion
    }
}
