using System;
using System.Collections.Generic;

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
        public bool FoundInKeymark => KeymarkWp != null;
        public bool NotFoundInKeymark => KeymarkWp == null;
        public bool FoundInDatabase => DatenbankWp != null;
        public List<PropertyDifference> Differences { get; } = new List<PropertyDifference>();

        public void UpdateDatenbankWp(FbWaermepumpe datenbankWp) => throw new NotImplementedException();
    }
}
