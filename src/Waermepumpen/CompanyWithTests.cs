/*
 * Pairs one company with its wrapped heat-pump products and counts how many products carry at
 * least one error or warning. The counts are recomputed on each read, so they follow the latest
 * tests.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    public class CompanyWithTests
    {
        public QuareTix.GeoTSol.Database.FbCompany Hersteller { get; private set; }
        public List<ProductWithTests<QuareTix.GeoTSol.Database.FbWaermepumpe>> Products { get; private set; }

        public int ProductsWithErrors => Products.Where(p => p.Errors.Any()).Count();
        public int ProductsWithWarnings => Products.Where(p => p.Warnings.Any()).Count();

        public CompanyWithTests(QuareTix.GeoTSol.Database.FbCompany hersteller)
        {
            Hersteller  = hersteller;
            Products    = new List<ProductWithTests<QuareTix.GeoTSol.Database.FbWaermepumpe>>();
        }
    }
}
