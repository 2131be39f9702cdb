/*
 * Maps companies and products to PostgreSQL tables with parameterised SQL over a connection
 * supplied by the caller. Reads go through Command and an NpgsqlDataReader, with Get turning NULL
 * columns into default values. Writes go through Execute and use INSERT ... ON CONFLICT, so one
 * method both adds and updates. Enum values are stored as their names and parsed back with
 * Enum.Parse, and a product's type-specific data travels as one XML text column that the product
 * class writes and reads itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Npgsql;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>
    /// The product database on PostgreSQL (schema in Schema.sql).
    /// </summary>
    public class PostgresDatabase : IDatabase
    {
        /// <summary>
        /// The order of these columns fixes the reader indexes 0 to 6 used in ReadCompanies.
        /// </summary>
        private const string COMPANY_COLUMNS = "c.id, c.name, c.created_by, c.created_at, c.updated_by, c.updated_at, c.user_defined";
        /// <summary>
        /// ReadHead reads these twelve columns by index 0 to 11, so GetProduct appends
        /// extended_properties as index 12; any new column must go at the same place in both.
        /// </summary>
        private const string PRODUCT_COLUMNS = "id, company_id, product_group, name, description, visible, datasource, date_of_datasource, created_by, created_at, updated_by, updated_at";

        /// <summary>
        /// Used as given: this class never opens, closes or disposes it, so it must be open while
        /// the instance is in use.
        /// </summary>
        private readonly NpgsqlConnection _connection;

        public PostgresDatabase(NpgsqlConnection connection)
        {
            _connection = connection;
        }

        #region Hersteller

        public List<FbCompany> GetCompanies()
            => ReadCompanies($"SELECT {COMPANY_COLUMNS} FROM companies c ORDER BY c.name");

        /// <summary>
        /// A company is listed only if at least one of its products has the group, compared by the
        /// enum name as UpdateProduct stores it.
        /// </summary>
        public IEnumerable<FbCompany> GetCompaniesForProductGroup(FbProductGroup productGroup)
            => ReadCompanies($"SELECT {COMPANY_COLUMNS} FROM companies c WHERE EXISTS " +
                "(SELECT 1 FROM products p WHERE p.company_id = c.id AND p.product_group = @group) ORDER BY c.name",
                ("group", productGroup.ToString()));

        /// <summary>
        /// Inserts the company or, when its id exists, overwrites every column with the given
        /// values; AlternateNames is not written here.
        /// </summary>
        public void UpdateCompany(FbCompany company)
            => Execute("INSERT INTO companies (id, name, created_by, created_at, updated_by, updated_at, user_defined) " +
                "VALUES (@id, @name, @created_by, @created_at, @updated_by, @updated_at, @user_defined) " +
                "ON CONFLICT (id) DO UPDATE SET name = EXCLUDED.name, created_by = EXCLUDED.created_by, created_at = EXCLUDED.created_at, " +
                "updated_by = EXCLUDED.updated_by, updated_at = EXCLUDED.updated_at, user_defined = EXCLUDED.user_defined",
                ("id", company.ID), ("name", company.Name), ("created_by", company.CreatedBy), ("created_at", company.CreatedAt),
                ("updated_by", company.UpdatedBy), ("updated_at", company.UpdatedAt), ("user_defined", company.UserDefined));

        /// <summary>
        /// A row that conflicts with a unique constraint of the table is skipped instead of raising
        /// an error.
        /// </summary>
        public void AddAlternateCompanyName(Guid companyId, string name)
            => Execute("INSERT INTO company_alternate_names (company_id, name) VALUES (@company_id, @name) ON CONFLICT DO NOTHING",
                ("company_id", companyId), ("name", name));

        /// <summary>
        /// The companies of the query, each with its alternate names.
        /// </summary>
        private List<FbCompany> ReadCompanies(string sql, params (string name, object value)[] parameters)
        {
            var companies = new List<FbCompany>();
            using (var reader = Command(sql, parameters).ExecuteReader())
                while (reader.Read())
                    companies.Add(new FbCompany
                    {
                        ID          = reader.GetGuid(0),
                        Name        = reader.GetString(1),
                        CreatedBy   = Get<string>(reader, 2),
                        CreatedAt   = Get<DateTime>(reader, 3),
                        UpdatedBy   = Get<string>(reader, 4),
                        UpdatedAt   = Get<DateTime>(reader, 5),
                        UserDefined = reader.GetBoolean(6),
                    });
            // Second pass: reads every alternate name in the table and keeps only those whose
            // company is in the first result, so each list ends up sorted by name. ToDictionary
            // throws if the first query returned an id twice.
            var byId = companies.ToDictionary(c => c.ID);
            using (var reader = Command("SELECT company_id, name FROM company_alternate_names ORDER BY name").ExecuteReader())
                while (reader.Read())
                    if (byId.TryGetValue(reader.GetGuid(0), out var company))
                        company.AlternateNames.Add(reader.GetString(1));
            return companies;
        }

        #endregion

        #region Produkte

        public T GetProduct<T>(Guid id) where T : FbProduct
        {
            using (var reader = Command($"SELECT {PRODUCT_COLUMNS}, extended_properties FROM products WHERE id = @id", ("id", id)).ExecuteReader())
            {
                // An unknown id gives null instead of an exception.
                if (!reader.Read())
                    return null;
                // No new() constraint: the callers' own constraints do not carry it.
                var product = (T)Activator.CreateInstance(typeof(T));
                ReadHead(reader, product);
                var extendedProperties = Get<string>(reader, 12);
                // A NULL or empty column keeps the default empty ExtendedProperties element, so
                // ReadExtendedProperties below still runs and leaves the subtype fields at their
                // defaults.
                if (!string.IsNullOrEmpty(extendedProperties))
                    product.ExtendedProperties = XElement.Parse(extendedProperties);
                product.ReadExtendedProperties();
                return product;
            }
        }

        /// <summary>
        /// The products come back as plain FbProduct without extended properties; GetProduct gives
        /// the full object.
        /// </summary>
        public IEnumerable<FbProduct> GetProductsHeadPropertiesOnly(FbProductGroup productGroup, Guid companyId)
        {
            // Guid.Empty stands for all companies.
            var products = new List<FbProduct>();
            // With companyId Guid.Empty the first test is true for every row, so the products of
            // all companies in the group are returned; with any other id, only that company's
            // products are.
            using (var reader = Command($"SELECT {PRODUCT_COLUMNS} FROM products WHERE product_group = @group " +
                "AND (@company_id = @all OR company_id = @company_id) ORDER BY name",
                ("group", productGroup.ToString()), ("company_id", companyId), ("all", Guid.Empty)).ExecuteReader())
                while (reader.Read())
                {
                    var product = new FbProduct();
                    ReadHead(reader, product);
                    products.Add(product);
                }
            return products;
        }

        /// <summary>
        /// Inserts or updates the product and stamps UpdatedAt; withExtendedProperties also writes
        /// the extended properties, otherwise an update keeps the stored ones.
        /// </summary>
        public void UpdateProduct(FbProduct product, bool withExtendedProperties)
        {
            // Stamped on the caller's object before writing, so afterwards it matches the stored
            // row.
            product.UpdatedAt = DateTime.Now;
            // The product writes its fields into the XML every time; withExtendedProperties only
            // decides whether an update stores it, while an insert of a new id always stores it.
            product.WriteExtendedProperties();
            Execute($"INSERT INTO products ({PRODUCT_COLUMNS}, extended_properties) VALUES (@id, @company_id, @product_group, @name, " +
                "@description, @visible, @datasource, @date_of_datasource, @created_by, @created_at, @updated_by, @updated_at, @extended_properties) " +
                "ON CONFLICT (id) DO UPDATE SET company_id = EXCLUDED.company_id, product_group = EXCLUDED.product_group, name = EXCLUDED.name, " +
                "description = EXCLUDED.description, visible = EXCLUDED.visible, datasource = EXCLUDED.datasource, " +
                "date_of_datasource = EXCLUDED.date_of_datasource, created_by = EXCLUDED.created_by, created_at = EXCLUDED.created_at, " +
                "updated_by = EXCLUDED.updated_by, updated_at = EXCLUDED.updated_at, " +
                "extended_properties = CASE WHEN @with_extended THEN EXCLUDED.extended_properties ELSE products.extended_properties END",
                ("id", product.ID), ("company_id", product.CompanyID), ("product_group", product.ProductGroup.ToString()),
                ("name", product.Name), ("description", product.Description), ("visible", product.Visible),
                ("datasource", product.Datasource.ToString()), ("date_of_datasource", product.DateOfDatasource),
                ("created_by", product.CreatedBy), ("created_at", product.CreatedAt), ("updated_by", product.UpdatedBy),
                ("updated_at", product.UpdatedAt), ("extended_properties", product.ExtendedProperties.ToString(SaveOptions.DisableFormatting)),
                ("with_extended", withExtendedProperties));
        }

        public void DeleteProduct(Guid id)
            => Execute("DELETE FROM products WHERE id = @id", ("id", id));

        /// <summary>
        /// Fills the common product columns from a reader whose columns follow PRODUCT_COLUMNS;
        /// Enum.Parse throws on a group or datasource name the enums lack, and NULL text or dates
        /// become null or DateTime.MinValue.
        /// </summary>
        private static void ReadHead(NpgsqlDataReader reader, FbProduct product)
        {
            product.ID                  = reader.GetGuid(0);
            product.CompanyID           = reader.GetGuid(1);
            product.ProductGroup        = (FbProductGroup)Enum.Parse(typeof(FbProductGroup), reader.GetString(2));
            product.Name                = Get<string>(reader, 3);
            product.Description         = Get<string>(reader, 4);
            product.Visible             = reader.GetBoolean(5);
            product.Datasource          = (FbDatasource)Enum.Parse(typeof(FbDatasource), reader.GetString(6));
            product.DateOfDatasource    = Get<DateTime>(reader, 7);
            product.CreatedBy           = Get<string>(reader, 8);
            product.CreatedAt           = Get<DateTime>(reader, 9);
            product.UpdatedBy           = Get<string>(reader, 10);
            product.UpdatedAt           = Get<DateTime>(reader, 11);
        }

        #endregion

        #region Befehle

        private NpgsqlCommand Command(string sql, params (string name, object value)[] parameters)
        {
            var command = new NpgsqlCommand(sql, _connection);
            foreach (var (name, value) in parameters)
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            return command;
        }

        private void Execute(string sql, params (string name, object value)[] parameters)
        {
            using (var command = Command(sql, parameters))
                command.ExecuteNonQuery();
        }

        /// <summary>
        /// NULL becomes default(T): null for strings, DateTime.MinValue for dates.
        /// </summary>
        private static T Get<T>(NpgsqlDataReader reader, int column)
            => reader.IsDBNull(column) ? default(T) : reader.GetFieldValue<T>(column);

        #endregion
    }
}
