/*
 * Form for heat pump products grouped by manufacturer: a manufacturer list, the products of the
 * chosen manufacturer, the error and warning messages of one product, and a graphic the user
 * steers with the mouse. The form holds no logic of its own; user actions go to the presenter,
 * which SetPresenter must supply before the form loads. A counter stops the list, choice and mouse
 * handlers from forwarding while the constructor, ShowCompanies, ShowProducts or ShowProduct
 * change the controls, so the selection events these changes cause do not reach the presenter.
 * SelectCompany and SelectProduct run outside the counter, so a selection made in code reaches the
 * presenter as a click would.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Drawing;
using QuareTix.GeoTSol.Database;

namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    public partial class BetriebspunkteView : Form, IBetriebspunkteView
    {
        #region Felder

        private BetriebspunktePresenter _presenter;
        /// <summary>
        /// Nesting depth of programmatic updates; handlers forward events only at zero.
        /// </summary>
        private int _eventsAllowedCounter;

        #endregion

        #region Konstruktoren

        public BetriebspunkteView()
        {
            _eventsAllowedCounter = 0;
            // Filling the choices raises their selection change before any presenter is set.
            SuspendEvents();
            InitializeComponent();
            // Binding the enum values makes SelectedItem the enum value itself, so the Groesse and
            // Leistungspunkt getters can cast it directly.
            CMB_Groesse.DataSource = Enum.GetValues(typeof(GrafikAuswahlGroesse));
            CMB_Leistungspunkt.DataSource = Enum.GetValues(typeof(GrafikAuswahlLeistungspunkt));
            ResumeEvents();
        }

        internal void SetPresenter(BetriebspunktePresenter presenter)
        {
            _presenter = presenter;
        }

        #endregion

        /// <summary>
        /// Calls nest and must pair: after two SuspendEvents, two ResumeEvents are needed before
        /// EventsAllowed is true again.
        /// </summary>
        public void SuspendEvents() => _eventsAllowedCounter++;
        public void ResumeEvents() => _eventsAllowedCounter--;
        private bool EventsAllowed => _eventsAllowedCounter == 0;

        #region IBetriebspunkteView

        public GrafikAuswahlGroesse Groesse
        {
            get => (GrafikAuswahlGroesse)CMB_Groesse.SelectedItem;
            // When this changes the selection, the change reaches the presenter as
            // GrafikAuswahlChangedRequest unless events are suspended.
            set => CMB_Groesse.SelectedItem = value;
        }

        public GrafikAuswahlLeistungspunkt Leistungspunkt
        {
            get => (GrafikAuswahlLeistungspunkt)CMB_Leistungspunkt.SelectedItem;
            set => CMB_Leistungspunkt.SelectedItem = value;
        }

        public void ShowCompanies(List<CompanyWithTests> liste)
        {
            SuspendEvents();
            LST_Hersteller.BeginUpdate();
            LST_Hersteller.Items.Clear();
            foreach (var company in liste)
                LST_Hersteller.Items.Add(new ListViewItem(new[] { company.Hersteller.Name, "", "" }) { Tag = company });
            // Rows are added first and filled in a second pass, because UpdateCompany finds a row
            // by its Tag and writes the two count columns.
            foreach (var company in liste)
                UpdateCompany(company);
            LST_Hersteller.EndUpdate();
            ResumeEvents();
        }

        /// <summary>
        /// Not suspended: the selection reaches the presenter as HerstellerSelectedRequest.
        /// </summary>
        public void SelectCompany(CompanyWithTests company)
            => SelectItem(LST_Hersteller, company);

        public void UpdateCompany(CompanyWithTests company)
        {
            // The Tag is compared by reference, so only the instance that was shown is found; any
            // other object is ignored.
            var item = FindItem(LST_Hersteller, company);
            if (item == null)
                return;
            item.SubItems[1].Text = company.ProductsWithErrors.ToString();
            item.SubItems[2].Text = company.ProductsWithWarnings.ToString();
        }

        /// <summary>
        /// Keeps the selected product selected when the same product is in the new list.
        /// </summary>
        public void ShowProducts(List<ProductWithTests<FbWaermepumpe>> liste)
        {
            SuspendEvents();
            // The old selection is kept by its Tag and restored by reference, so it is restored
            // only when the new list holds the same object. Because events are suspended, neither
            // the clearing nor the reselection notifies the presenter.
            var selected = LST_Produkte.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).FirstOrDefault();
            LST_Produkte.BeginUpdate();
            LST_Produkte.Items.Clear();
            foreach (var product in liste)
                LST_Produkte.Items.Add(new ListViewItem(new[] { product.ProductBase.Name, product.Errors.Count.ToString(), product.Warnings.Count.ToString() }) { Tag = product });
            LST_Produkte.EndUpdate();
            SelectItem(LST_Produkte, selected);
            ResumeEvents();
        }

        /// <summary>
        /// Not suspended: the selection reaches the presenter as ProductSelectedRequest.
        /// </summary>
        public void SelectProduct(ProductWithTests<FbWaermepumpe> product)
            => SelectItem(LST_Produkte, product);

        public void ShowStatus(string text)
            => LBL_Status.Text = text;

        public void ShowProduct(ProductWithTests<FbWaermepumpe> product)
        {
            SuspendEvents();
            LBL_Produkt.Text = product.ProductBase.Name;
            // The lines are a count line, the errors, an empty line, a count line and the
            // warnings; one error and no warnings give four lines.
            TXT_Meldungen.Lines = new[] { $"Fehler: {product.Errors.Count}" }
                .Concat(product.Errors)
                .Concat(new[] { "", $"Warnungen: {product.Warnings.Count}" })
                .Concat(product.Warnings)
                .ToArray();
            ResumeEvents();
        }

        public void SetGrafik(Bitmap bmp)
        {
            // The old image is disposed only after the box holds the new one, so the box is not
            // left showing a disposed bitmap.
            var old = PIC_Grafik.Image;
            PIC_Grafik.Image = bmp;
            old?.Dispose();
        }

        /// <summary>
        /// The box is anchored on all four sides, so this size changes whenever the form is
        /// resized.
        /// </summary>
        public Size2D GrafikSize => new Size2D(PIC_Grafik.Width, PIC_Grafik.Height);
        public string GrafikStatus { set => LBL_GrafikStatus.Text = value; }
        public string CameraStatus { set => LBL_CameraStatus.Text = value; }

        #endregion

        #region Listen

        private static ListViewItem FindItem(ListView liste, object tag)
            => liste.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag == tag);

        /// <summary>
        /// An unknown or null tag leaves the current selection as it is.
        /// </summary>
        private static void SelectItem(ListView liste, object tag)
        {
            var item = FindItem(liste, tag);
            if (item == null)
                return;
            item.Selected = true;
            item.EnsureVisible();
        }

        /// <summary>
        /// Gives null when no row is selected, and the presenter receives this null, for example
        /// when a row is deselected.
        /// </summary>
        private static T SelectedTag<T>(ListView liste) where T : class
            => liste.SelectedItems.Count == 0 ? null : liste.SelectedItems[0].Tag as T;

        #endregion

        #region Ui-Event Methoden

        private void BetriebspunkteView_Load(object sender, EventArgs e)
            => _presenter.ViewOpenRequest();

        private void LST_Hersteller_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventsAllowed)
                _presenter.HerstellerSelectedRequest(SelectedTag<CompanyWithTests>(LST_Hersteller));
        }

        private void LST_Produkte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventsAllowed)
                _presenter.ProductSelectedRequest(SelectedTag<ProductWithTests<FbWaermepumpe>>(LST_Produkte));
        }

        /// <summary>
        /// Both choices share this handler, which passes no value; the current choices can only be
        /// read through the Groesse and Leistungspunkt getters.
        /// </summary>
        private void CMB_Auswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventsAllowed)
                _presenter.GrafikAuswahlChangedRequest();
        }

        /// <summary>
        /// Button clicks are forwarded even while events are suspended.
        /// </summary>
        private void BT_TestCOP_Click(object sender, EventArgs e)
            => _presenter.Test_COP_Request();

        private void BT_TestAlleCOP_Click(object sender, EventArgs e)
            => _presenter.TestAlle_COP_Request();

        private void BT_ResetGrafik_Click(object sender, EventArgs e)
            => _presenter.ResetGrafikRequest();

        private void PIC_Grafik_MouseDown(object sender, MouseEventArgs e)
        {
            if (EventsAllowed)
                _presenter.MouseDownRequest(e.Location);
        }

        private void PIC_Grafik_MouseMove(object sender, MouseEventArgs e)
        {
            if (EventsAllowed)
                _presenter.MouseMoveRequest(e.Location);
        }

        private void PIC_Grafik_MouseUp(object sender, MouseEventArgs e)
        {
            if (EventsAllowed)
                _presenter.MouseUpRequest(e.Location);
        }

        /// <summary>
        /// One notch of the wheel is a delta of 120.
        /// </summary>
        private void PIC_Grafik_MouseWheel(object sender, MouseEventArgs e)
        {
            // For example, two notches forward give 240 / 120 = 2.0; wheels with finer steps can
            // give fractions.
            if (EventsAllowed)
                _presenter.MouseWheelRequest(e.Delta / 120.0);
        }

        /// <summary>
        /// The wheel goes to the focused control, so the graphic takes the focus while the mouse
        /// is over it.
        /// </summary>
        private void PIC_Grafik_MouseEnter(object sender, EventArgs e)
        {
            // The graphic takes the focus even while events are suspended; only the call to the
            // presenter is guarded.
            PIC_Grafik.Focus();
            if (EventsAllowed)
                _presenter.MouseEnterRequest();
        }

        private void PIC_Grafik_MouseLeave(object sender, EventArgs e)
        {
            if (EventsAllowed)
                _presenter.MouseLeaveRequest();
        }

        #endregion
    }
}
