using System;

namespace QuareTix.GeoTSol.Database
{
    public enum FbProductGroup { Waermepumpen_Wärmepumpen }

    public enum FbDatasource { Unbekannt, Datenblatt, Keymark }

    public static class FbDatasourceExtensions
    {
        public static string Text(this FbDatasource datasource) => throw new NotImplementedException();
    }

    public class FbProduct
    {
        public Guid ID { get; set; }
        public Guid CompanyID { get; set; }
        public FbProductGroup ProductGroup { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        public FbDatasource Datasource { get; set; }
        public DateTime DateOfDatasource { get; set; }
        public DateTime CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public DateTime UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }

        public void SetIdInExtendedProperties() => throw new NotImplementedException();
    }
}
