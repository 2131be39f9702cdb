/*
 * Declares a view for archiving and scanning that receives a base folder and progress texts, with
 * enableUI switching its controls.
 */
namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    public interface IKeymarkCsvView
    {
        string BaseFolder { set; }

        void SetArchivierenStatus(string quelle, string ziel, string status, bool enableUI);
        
        bool ExistierendeDateienBehalten { get; set; }

        void SetScanStatus(string hersteller, string typ, bool enableUI);
    }
}
