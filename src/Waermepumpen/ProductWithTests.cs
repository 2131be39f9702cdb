/*
 * Wraps a product header, fetches the full typed product from the database on the first read of
 * Product and caches it, and holds error and warning texts that Clear empties before each new
 * test.
 */
using QuareTix.GeoTSol.Database;
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    public class ProductWithTests<T> where T : FbProduct
    {
        private T _product;

        public FbProduct            ProductBase { get; private set; }
        public T                    Product
        {
            get
            {
                if (_product == null)
                    _product = DatabaseAccess.Database.GetProduct<T>(ProductBase.ID);
                return _product;
            }
        }
        public List<string>         Errors { get; private set; }
        public List<string>         Warnings { get; private set; }

        public ProductWithTests(FbProduct product)
        {
            ProductBase = product;
            Errors      = new List<string>();
            Warnings    = new List<string>();
        }

        public void Clear()
        {
            Errors.Clear();
            Warnings.Clear();
        }
    }
}
