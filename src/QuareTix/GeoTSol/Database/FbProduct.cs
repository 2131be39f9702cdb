using System;
using System.Xml.Linq;

namespace QuareTix.GeoTSol.Database
{
    public enum FbProductGroup { Waermepumpen_Wärmepumpen }

    public enum FbDatasource { Unbekannt, Datenblatt, Keymark }

    public static class FbDatasourceExtensions
    {
        public static string Text(this FbDatasource datasource)
        {
            switch (datasource)
            {
                case FbDatasource.Datenblatt: return "Datenblatt";
                case FbDatasource.Keymark: return "Keymark";
                default: return "unbekannt";
            }
        }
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

        /// <summary>
        /// The extended properties as stored with the product: what a product type adds.
        /// </summary>
        public XElement ExtendedProperties { get; set; } = new XElement("ExtendedProperties");

        public void SetIdInExtendedProperties()
            => ExtendedProperties.SetAttributeValue("ID", ID);

        /// <summary>
        /// Writes the product type's values into the extended properties before they are stored.
        /// </summary>
        internal virtual void WriteExtendedProperties() { }

        /// <summary>
        /// Reads the product type's values from the extended properties after loading.
        /// </summary>
        internal virtual void ReadExtendedProperties() { }
    }
}
