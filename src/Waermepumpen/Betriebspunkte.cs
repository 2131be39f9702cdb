/*
 * Declares the contract for a view that lists companies and their FbWaermepumpe products, shows
 * one product and a bitmap graphic rendered to GrafikSize, and displays status texts.
 */
using System.Collections.Generic;
using System.Drawing;
using QuareTix.Drawing;
using QuareTix.GeoTSol.Database;

namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    enum GrafikAktion { Keine, Rotation }
    /// <summary>
    /// Picks the plotted quantity; together with GrafikAuswahlLeistungspunkt it gives twelve
    /// combinations, four quantities times three power points.
    /// </summary>
    public enum GrafikAuswahlGroesse { P_Heizen, P_Antrieb, COP, Auslastung }
    public enum GrafikAuswahlLeistungspunkt { Min, Nenn, Max }

    interface IBetriebspunkteView
    {
        void SuspendEvents();
        void ResumeEvents();

        GrafikAuswahlGroesse Groesse { get; set; }
        GrafikAuswahlLeistungspunkt Leistungspunkt { get; set; }

        void ShowCompanies(List<CompanyWithTests> liste);
        void SelectCompany(CompanyWithTests company);
        void UpdateCompany(CompanyWithTests company);

        void ShowProducts(List<ProductWithTests<FbWaermepumpe>> liste);
        void SelectProduct(ProductWithTests<FbWaermepumpe> product);

        void ShowStatus(string text);
        void ShowProduct(ProductWithTests<FbWaermepumpe> product);

        void SetGrafik(Bitmap bmp);
        Size2D GrafikSize { get; }

        string GrafikStatus { set; }
        string CameraStatus { set; }
    }
}
