using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Drawing;
using QuareTix.GeoTSol.Database;

namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    public partial class BetriebspunkteView : Form, IBetriebspunkteView
    {
        private BetriebspunktePresenter _presenter;
        private int _eventsAllowedCounter;

        public BetriebspunkteView()
        {
            _eventsAllowedCounter = 0;
        }

        internal void SetPresenter(BetriebspunktePresenter presenter)
        {
            _presenter = presenter;
        }

        public void SuspendEvents() => _eventsAllowedCounter++;
        public void ResumeEvents() => _eventsAllowedCounter--;

        public GrafikAuswahlGroesse Groesse { get; set; }
        public GrafikAuswahlLeistungspunkt Leistungspunkt { get; set; }
        public void ShowCompanies(List<CompanyWithTests> liste) => throw new NotImplementedException();
        public void SelectCompany(CompanyWithTests company) => throw new NotImplementedException();
        public void UpdateCompany(CompanyWithTests company) => throw new NotImplementedException();
        public void ShowProducts(List<ProductWithTests<FbWaermepumpe>> liste) => throw new NotImplementedException();
        public void SelectProduct(ProductWithTests<FbWaermepumpe> product) => throw new NotImplementedException();
        public void ShowStatus(string text) => throw new NotImplementedException();
        public void ShowProduct(ProductWithTests<FbWaermepumpe> product) => throw new NotImplementedException();
        public void SetGrafik(Bitmap bmp) => throw new NotImplementedException();
        public Size2D GrafikSize => new Size2D(ClientSize.Width, ClientSize.Height);
        public string GrafikStatus { set => throw new NotImplementedException(); }
        public string CameraStatus { set => throw new NotImplementedException(); }
    }
}
