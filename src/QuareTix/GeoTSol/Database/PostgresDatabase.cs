using System;
using System.Collections.Generic;
using Npgsql;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>
    /// The product database on PostgreSQL (schema in Schema.sql).
    /// </summary>
    public class PostgresDatabase : IDatabase
    {
        private readonly NpgsqlConnection _connection;

        public PostgresDatabase(NpgsqlConnection connection)
        {
            _connection = connection;
        }

        public T GetProduct<T>(Guid id) where T : FbProduct => throw new NotImplementedException();
        public IEnumerable<FbCompany> GetCompaniesForProductGroup(FbProductGroup productGroup) => throw new NotImplementedException();
        public IEnumerable<FbProduct> GetProductsHeadPropertiesOnly(FbProductGroup productGroup, Guid companyId) => throw new NotImplementedException();
        public List<FbCompany> GetCompanies() => throw new NotImplementedException();
        public void UpdateCompany(FbCompany company) => throw new NotImplementedException();
        public void AddAlternateCompanyName(Guid companyId, string name) => throw new NotImplementedException();
        public void UpdateProduct(FbProduct product, bool withExtendedProperties) => throw new NotImplementedException();
        public void DeleteProduct(Guid id) => throw new NotImplementedException();
    }
}
