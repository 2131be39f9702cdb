/*
 * Pairs the models of one scanned manufacturer with that company's heat pumps in the database and
 * records each pairing as a Produktvergleich. The database side is loaded in full, product by
 * product, and each match is removed from it. Whatever is left at the end are database heat pumps
 * without a Keymark model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace QuareTix.GeoTSol.Database.Wartung
{
    public static class KeymarkImportHelper
    {
        /// <summary>
        /// Fills Produkte: each Keymark model with the database heat pump of the same name (case
        /// and white space ignored), then the database heat pumps Keymark no longer has.
        /// </summary>
        public static void CompareProducts(KeymarkHeatpumpList list, Action<string> progress, IDatabase database)
        {
            list.Produkte.Clear();

            List<FbWaermepumpe> datenbank = new List<FbWaermepumpe>();
            // Without a matched company nothing is loaded, so every model that reads cleanly
            // becomes Neu.
            if (list.Company != null)
            {
                List<FbProduct> koepfe = database.GetProductsHeadPropertiesOnly(FbProductGroup.Waermepumpen_Wärmepumpen, list.Company.ID).ToList();
                foreach (FbProduct kopf in koepfe)
                {
                    // Reports a one-based counter before each load, for example 3/12 for the third
                    // product.
                    progress?.Invoke($"Lade Produkte von {list.Company.Name} aus der Datenbank... {datenbank.Count + 1}/{koepfe.Count}");
                    datenbank.Add(database.GetProduct<FbWaermepumpe>(kopf.ID));
                }
            }

            foreach (KeymarkHeatpump keymarkWp in list)
            {
                Produktvergleich vergleich = new Produktvergleich { KeymarkWp = keymarkWp };
                vergleich.DatenbankWp = datenbank.FirstOrDefault(wp => Schluessel(wp.Name) == Schluessel(keymarkWp.Name));
                // Each database heat pump pairs with at most one model; with no match this removes
                // nothing.
                datenbank.Remove(vergleich.DatenbankWp);
                list.Produkte.Add(vergleich);

                // Ignored and failed models keep their status even when a database match was
                // found, and that match is still taken out.
                if (keymarkWp.ImportStatus == KeymarkImportStatus.Ignoriert)
                    vergleich.Status = ProduktvergleichStatus.Ignoriert;
                else if (keymarkWp.ImportStatus == KeymarkImportStatus.Fehler)
                    vergleich.Status = ProduktvergleichStatus.CsvFehler;
                else if (vergleich.DatenbankWp == null)
                    vergleich.Status = ProduktvergleichStatus.Neu;
                else
                {
                    vergleich.KeymarkFb = ConvertKeymarkToFb(keymarkWp, list.Company);
                    vergleich.Vergleichen();
                }
            }

            foreach (FbWaermepumpe wp in datenbank)
                list.Produkte.Add(new Produktvergleich { DatenbankWp = wp, Status = ProduktvergleichStatus.KeymarkDoppelt });
        }

        /// <summary>
        /// Removes all white space and lower-cases, so 'WPL 10 AC' and 'wpl10ac' give the same key;
        /// a null name gives an empty key.
        /// </summary>
        private static string Schluessel(string name) => Regex.Replace(name ?? "", @"\s", "").ToLowerInvariant();

        /// <summary>
        /// A new database heat pump of the company from a Keymark model: not yet published.
        /// </summary>
        public static FbWaermepumpe ConvertKeymarkToFb(KeymarkHeatpump keymarkWp, FbCompany company)
        {
            // ID stays at its default, and the test points are copied into new objects so that
            // edits to the result leave the Keymark model unchanged; company must not be null.
            return new FbWaermepumpe
            {
                CompanyID = company.ID,
                ProductGroup = FbProductGroup.Waermepumpen_Wärmepumpen,
                Name = keymarkWp.Name,
                Visible = false,
                Datasource = FbDatasource.Keymark,
                CreatedAt = DateTime.Now,
                CreatedBy = Environment.UserName,
                UpdatedAt = DateTime.Now,
                UpdatedBy = Environment.UserName,
                Typ = keymarkWp.Typ,
                Kaeltemittel = keymarkWp.Kaeltemittel,
                KaeltemittelMenge = keymarkWp.KaeltemittelMenge,
                Pruefpunkte = keymarkWp.Pruefpunkte.Select(p => new FbPruefpunkt
                {
                    T_Quelle = p.T_Quelle, T_Senke = p.T_Senke, P_Heizen = p.P_Heizen, P_Antrieb = p.P_Antrieb, Leistungsstufe = p.Leistungsstufe
                }).ToList()
            };
        }
    }
}
