/*
 * Declares a view that lists CSV manufacturers as KeymarkHeatpumpList entries and the
 * Produktvergleich entries of a selected one, where Show methods take whole lists or items and
 * Update methods a single entry.
 */
using QuareTix.GeoTSol.Database.Wartung;
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    public interface IKeymarkImportView
    {
        void ShowCsvManufacturer(List<KeymarkHeatpumpList> hersteller);
        void UpdateCsvManufacturer(KeymarkHeatpumpList hersteller);

        void ShowStatus(string text);

        /// <summary>
        /// Takes one manufacturer to refresh both its product list and its actions.
        /// </summary>
        void UpdateProduktListeUndAktionen(KeymarkHeatpumpList info);

        void ShowProdukte(List<Produktvergleich> produkte);
        void SelectManufacturer(KeymarkHeatpumpList info);

        void ShowProdukt(Produktvergleich info);
        void UpdateProduct(Produktvergleich product);
    }
}
