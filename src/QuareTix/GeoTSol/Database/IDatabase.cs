/*
 * The product database operations that the Keymark maintenance code works through;
 * PostgresDatabase implements them over one connection, and DatabaseAccess.Database hands out a
 * new instance on each access.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Database
{
    public interface IDatabase
    {
        T GetProduct<T>(Guid id) where T : FbProduct;
        IEnumerable<FbCompany> GetCompaniesForProductGroup(FbProductGroup productGroup);
        IEnumerable<FbProduct> GetProductsHeadPropertiesOnly(FbProductGroup productGroup, Guid companyId);
        List<FbCompany> GetCompanies();
        void UpdateCompany(FbCompany company);
        void AddAlternateCompanyName(Guid companyId, string name);
        void UpdateProduct(FbProduct product, bool withExtendedProperties);
        void DeleteProduct(Guid id);
    }
}
