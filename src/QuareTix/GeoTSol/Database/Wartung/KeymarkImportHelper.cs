using System;

namespace QuareTix.GeoTSol.Database.Wartung
{
    public static class KeymarkImportHelper
    {
        public static void CompareProducts(KeymarkHeatpumpList list, Action<string> progress, IDatabase database) => throw new NotImplementedException();

        public static FbWaermepumpe ConvertKeymarkToFb(KeymarkHeatpump keymarkWp, FbCompany company) => throw new NotImplementedException();
    }
}
