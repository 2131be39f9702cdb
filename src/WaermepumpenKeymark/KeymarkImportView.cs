/*
 * Displays Keymark heat-pump CSV data next to the database in a manufacturer list, a product list
 * for the chosen manufacturer and a detail panel for one product, and hands every user action to a
 * KeymarkImportPresenter. Column text comes from aspect getters that turn status enums into short
 * labels and counts, and FormatCell handlers colour cells from the same statuses or from that
 * displayed text. A nesting counter blocks the selection and checkbox handlers while the presenter
 * pushes data in, so programmatic changes do not travel back to the presenter. SetPresenter must
 * run before the form is shown, because the Shown handler and all button handlers call _presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Database.Wartung;

namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    public partial class KeymarkImportView : Form, IKeymarkImportView
    {
        /// <summary>
        /// Target of every UI request; set only through SetPresenter and never checked for null
        /// before use.
        /// </summary>
        private KeymarkImportPresenter _presenter;
        /// <summary>
        /// Nesting depth of SuspendEvents calls; the selection and checkbox handlers act only while
        /// it is 0. With two nested suspends the first ResumeEvents brings it back to 1, and events
        /// stay blocked until the outer ResumeEvents.
        /// </summary>
        private int _eventsAllowedCounter;

        public KeymarkImportView()
        {
            _eventsAllowedCounter = 0;
            InitializeComponent();
            InitListen();

            // DisplayMember makes the combo box show each company's Name. No ValueMember is set,
            // so SelectedValue returns the selected company object itself, which
            // BT_AssignManufacturer_Click casts to FbCompany.
            CMB_ManufacturersToAssign.DisplayMember = "Name";
            CMB_ManufacturersToAssign.DataSource =
                DatabaseAccess.Database.GetCompanies();
        }

        /// <summary>
        /// Every call must be paired with ResumeEvents on all exit paths, or the list and checkbox
        /// handlers stay silent until the form closes.
        /// </summary>
        private void SuspendEvents()
        {
            _eventsAllowedCounter++;
        }

        private void ResumeEvents()
        {
            _eventsAllowedCounter--;
        }

        private bool EventsAllowed => (_eventsAllowedCounter == 0);

        /// <summary>
        /// wird bei View-Erzeugung vom Aufrufer aufgerufen.
        /// </summary>
        /// <param name="presenter"></param>
        public void SetPresenter(KeymarkImportPresenter presenter)
        {
            _presenter = presenter;
        }

        /// <summary>
        /// Whole import starts here; the presenter reads the files and reports back through
        /// ShowCsvManufacturer and ShowStatus.
        /// </summary>
        private void BT_ReadAllCsvFiles_Click(object sender, EventArgs e)
        {
            _presenter.ReadAllCsvFilesRequest();
        }

        #region Von der Presenter aufgerufene Methoden

        /// <summary>
        /// SetObjects replaces the rows and can change the selection, so events are suspended to
        /// keep SelectedIndexChanged from sending a manufacturer request back to the presenter in
        /// the middle of the update.
        /// </summary>
        public void ShowCsvManufacturer(List<KeymarkHeatpumpList> hersteller)
        {
            SuspendEvents();
            LST_Hersteller.SetObjects(hersteller);
            ResumeEvents();
        }

        /// <summary>
        /// RefreshObject runs the aspect getters and FormatCell again for this one row, so its
        /// counts and colours follow the object's current state.
        /// </summary>
        public void UpdateCsvManufacturer(KeymarkHeatpumpList hersteller)
        {
            SuspendEvents();
            LST_Hersteller.RefreshObject(hersteller);
            ResumeEvents();
        }

        /// <summary>
        /// Same single-row refresh for the product list, under suspended events.
        /// </summary>
        public void UpdateProduct(Produktvergleich product)
        {
            SuspendEvents();
            LST_Products.RefreshObject(product);
            ResumeEvents();
        }

        #endregion

        #region LST_Products und LST_Herstellung initialisieren

        /// <summary>
        /// Definition zum Anzeigen der Werte in der ListView. 
        ///
        /// Ziel ist es, die Datenbankobjekte so gut wie möglich zu verstecken.
        /// Am besten: Die View hat gar keine Ahnung von den Datenbankobjekten
        /// </summary>
        private void InitListen()
        {
            COL_Hersteller_Name.AspectGetter =
                GetAspect_Hersteller_Name;
            COL_Hersteller_Status.AspectGetter =
                GetAspect_Hersteller_Status;
            COL_Products_KeymarkWp.AspectGetter =
                GetAspect_Products_Keymark;
            COL_Products_DatabaseWp.AspectGetter =
                GetAspect_Products_Database;
            COL_Products_DatabaseStatus.AspectGetter =
                GetAspect_Products_DatabaseStatus;
            COL_Products_CsvImportStatus.AspectGetter =
                GetAspect_Products_CsvImportStatus;
            COL_Products_Comment.AspectGetter =
                GetAspect_Products_Comment;
            COL_ProdukteGeaendert.AspectGetter =
                GetAspect_Hersteller_ProdukteGeaendert;
            COL_ProdukteIdentisch.AspectGetter =
                GetAspect_Hersteller_ProdukteIdentisch;
            COL_ProdukteAlt.AspectGetter =
                GetAspect_Hersteller_ProdukteAlt;
            COL_ProdukteNeu.AspectGetter =
                GetAspect_Hersteller_ProdukteNeu;
            COL_ProdukteIgnoriert.AspectGetter =
                GetAspect_Hersteller_ProdukteIgnoriert;
            COL_ProdukteWarnungen.AspectGetter =
                GetAspect_Hersteller_ProdukteWarnungen;
            COL_ProdukteFehler.AspectGetter =
                GetAspect_Hersteller_ProdukteFehler;

            // InitialDelay 0 shows the cell tooltip at once; AutoPopDelay 5000 hides it again
            // after 5 seconds.
            LST_Products.CellToolTip.InitialDelay = 0;
            LST_Products.CellToolTip.AutoPopDelay = 5000;
        }

        /// <summary>
        /// Status beim Import der CSV-Datei
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Products_CsvImportStatus(object x)
        {
            // Rows of LST_Products are always Produktvergleich, so the cast is not checked for
            // null.
            Produktvergleich product = x as Produktvergleich;

            // Without a Keymark entry KeymarkWp cannot be read, so this check has to come before
            // the switch.
            if (product.NotFoundInKeymark)
            {
                // leeren Wert anzeigen, dann ist aber der Sortier-Aspekt nicht richtig.
                return String.Empty;
            }

            KeymarkImportStatus status =
                    product.KeymarkWp.ImportStatus;

            switch (status)
            {
                case KeymarkImportStatus.Ignoriert:
                    return "Ignoriert";
                case KeymarkImportStatus.Fehler:
                    return "Fehler";
                case KeymarkImportStatus.Warnung:
                    return "Warnung";
                case KeymarkImportStatus.Ok:
                    return "ok";
                default:
                    // Only the four KeymarkImportStatus values are shown; any other value ends in
                    // an exception during drawing.
                    throw new ArgumentException("darf nicht passieren");
            }
        }

        /// <summary>
        /// Zusatzinfo zur Anzeige
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Products_Comment(object x)
        {
            Produktvergleich product = x as Produktvergleich;

            // For an outdated entry the database side's source is reported: a Keymark-sourced
            // record shows "Keymark vom" plus its short date, and any other source shows "---".
            if (product.Status ==
                ProduktvergleichStatus.KeymarkDoppelt)
            {
                if (product.DatenbankWp.Datasource == 
                    FbDatasource.Keymark)
                {
                    return
                        $"Keymark vom {product.DatenbankWp.DateOfDatasource:d}";
                }

                return "---";
            }

            // Marks the case where the only difference is the name, e.g. Differences holding one
            // entry with PropertyName "Name"; two differences, or one on another property, give an
            // empty comment.
            if (product.Status == ProduktvergleichStatus.Unterschiedlich
                && product.Differences.Count == 1
                && product.Differences[0].PropertyName.Equals("Name"))
            {
                
                return "Name unterschiedlich";
            }

            return "";
        }

        /// <summary>
        /// kurzer Text für den Vergleichsstatus
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Products_DatabaseStatus(object x)
        {
            // The labels "==", "!=", "neu" and "alt" match the count column headers of
            // LST_Hersteller, so a row's label tells which manufacturer column it is counted in.
            ProduktvergleichStatus status =
                (x as Produktvergleich).Status;

            string statusText;

            switch (status)
            {
                case ProduktvergleichStatus.Identisch:
                    statusText = "==";
                    break;
                case ProduktvergleichStatus.Unterschiedlich:
                    statusText = "!=";
                    break;
                case ProduktvergleichStatus.Neu:
                    statusText = "neu";
                    break;
                case ProduktvergleichStatus.KeymarkDoppelt:
                    statusText = "alt";
                    break;
                case ProduktvergleichStatus.Ignoriert:
                case ProduktvergleichStatus.CsvFehler:
                    // Ignored and faulty CSV rows share the neutral "-".
                    statusText = "-";
                    break;
                case ProduktvergleichStatus.RoteKarte:
                    statusText = "K&D";
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return statusText;
        }

        /// <summary>
        /// Produktname in der Datenbank
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Products_Database(object x)
        {
            Produktvergleich vergl = x as Produktvergleich;

            // DatenbankWp is null for products found only in the CSV, which then show "---".
            if (vergl.DatenbankWp != null)
            {
                return vergl.DatenbankWp.Name;
            }

            return "---";
        }

        /// <summary>
        /// Produktname aus der CSV-Datei
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Products_Keymark(object x)
        {
            Produktvergleich vergl = x as Produktvergleich;

            // KeymarkWp is null for products found only in the database.
            if (vergl.KeymarkWp != null)
            {
                return vergl.KeymarkWp.Name;
            }

            return "---";
        }

        /// <summary>
        /// hilfsroutine
        /// </summary>
        /// <param name="liste"></param>
        /// <returns></returns>
        private string GetStrichOderAnzahl(IEnumerable<object> liste)
        {
            // Zero becomes "-" and any other count its digits, e.g. 3 gives "3".
            // LST_Hersteller_FormatCell checks for exactly "-" to choose the neutral colour, so
            // both must change together. The sequence is counted twice, which runs the Where
            // filter twice.
            if (liste.Count() == 0)
            {
                return "-";
            }

            return liste.Count().ToString();
        }

        /// <summary>
        /// Anzahl Produkte mit Importfehlern
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_ProdukteFehler(object x)
        {
            // The error, warning and ignored counts enumerate the list's own CSV entries by
            // ImportStatus, while the new, old, identical and changed counts enumerate
            // hersteller.Produkte, the comparison results, by Status.
            KeymarkHeatpumpList hersteller =
                x as KeymarkHeatpumpList;

            return GetStrichOderAnzahl(hersteller.Where(
                p => p.ImportStatus == KeymarkImportStatus.Fehler));
        }

        /// <summary>
        /// Anzahl Produkte mit Warnungen
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_ProdukteWarnungen(object x)
        {
            KeymarkHeatpumpList hersteller =
                x as KeymarkHeatpumpList;

            return GetStrichOderAnzahl(hersteller.Where(
                p => p.ImportStatus == KeymarkImportStatus.Warnung));
        }

        /// <summary>
        /// Anzahl ignorierter Produkte
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_ProdukteIgnoriert(object x)
        {
            KeymarkHeatpumpList hersteller =
                x as KeymarkHeatpumpList;

            return GetStrichOderAnzahl(hersteller.Where(
                p => p.ImportStatus == KeymarkImportStatus.Ignoriert));
        }

        /// <summary>
        /// Anzahl neuer Produkte
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_ProdukteNeu(object x)
        {
            KeymarkHeatpumpList hersteller =
                x as KeymarkHeatpumpList;

            // Counts only comparison results, so it stays "-" until products have been compared.
            return GetStrichOderAnzahl(hersteller.Produkte.Where(
                p => p.Status == ProduktvergleichStatus.Neu));
        }

        /// <summary>
        /// Anzahl nicht mehr aktueller Produkte
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_ProdukteAlt(object x)
        {
            KeymarkHeatpumpList hersteller =
                x as KeymarkHeatpumpList;

            // "alt" counts the KeymarkDoppelt comparisons, the same status the delete action works
            // on.
            return GetStrichOderAnzahl(hersteller.Produkte.Where(
                p => p.Status == ProduktvergleichStatus.KeymarkDoppelt));
        }


        /// <summary>
        /// Anzahl Produkte mit gleichem Inhalt in beiden Listen
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_ProdukteIdentisch(object x)
        {
            KeymarkHeatpumpList hersteller =
                x as KeymarkHeatpumpList;

            return GetStrichOderAnzahl(hersteller.Produkte.Where(
                p => p.Status == ProduktvergleichStatus.Identisch));
        }

        /// <summary>
        /// Anzahl der unterschiedlichen Produkte
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_ProdukteGeaendert(object x)
        {
            KeymarkHeatpumpList hersteller =
                x as KeymarkHeatpumpList;

            return GetStrichOderAnzahl(hersteller.Produkte.Where(
                p => p.Status == ProduktvergleichStatus.Unterschiedlich));
        }

        /// <summary>
        /// Zeigt Status des Herstellerabgleichs an
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_Status(object x)
        {
            KeymarkHeatpumpList hersteller =
                    x as KeymarkHeatpumpList;

            // The checks run in order and the first match wins: an empty list gives "---" before
            // any other state is read, Ignored beats a missing company, and a missing Company
            // gives "neu" before the name comparison is reached.
            if (hersteller.Count == 0)
            {
                return "---";
            }

            if (hersteller.Ignored)
            {
                return "ignoriert";
            }

            if (hersteller.Company == null)
            {
                return "neu";
            }

            if (hersteller.HasAlternateCompanyName)
            {
                return "!=";
            }

            return "==";
        }

        /// <summary>
        /// Herstellername aus Prodkut-Cvs-Dateien ermitteln
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetAspect_Hersteller_Name(object x)
        {
            KeymarkHeatpumpList hersteller = x as KeymarkHeatpumpList;

            // A manufacturer with no Keymark products exists only in the database, so its name
            // comes from Company; otherwise the name read from the CSV is shown.
            if (!hersteller.HasKeymarkProducts)
            {
                return hersteller.Company.Name;
            }

            return hersteller.Herstellername;
        }

        #endregion

        #region Anzeige Status

        /// <summary>
        /// zeigt einen Statustext am unteren Fensterrand an.
        /// 
        /// So kann der Benutzer sehen, was das Programm gerade macht.
        /// </summary>
        /// <param name="text"></param>
        public void ShowStatus(string text)
        {
            // Only sets the text; it does not repaint at once or pump messages during a
            // long-running call.
            LBL_Status.Text = text;
        }

        #endregion

        #region Ui-Event Methoden

        /// <summary>
        /// Shown fires after the form is visible, so the presenter's first load runs with the
        /// window already on screen.
        /// </summary>
        private void KeymarkImportView_Shown(object sender, EventArgs e)
        {
            _presenter.ViewOpenRequest();
        }

        private void LST_Products_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the CSV and DB status columns get colours; the other product columns keep the
            // default.
            if (e.ColumnIndex == COL_Products_CsvImportStatus.Index)
            {
                Produktvergleich pro = e.Model as
                    Produktvergleich;

                // Same guard as in GetAspect_Products_CsvImportStatus, because KeymarkWp is not
                // read for such rows.
                if (pro.NotFoundInKeymark)
                {
                    // bei not found Zeile normal stehen lassen
                    return;
                }

                switch (pro.KeymarkWp.ImportStatus)
                {
                    case KeymarkImportStatus.Ignoriert:
                        e.SubItem.BackColor = Color.LightGray;
                        break;
                    case KeymarkImportStatus.Fehler:
                        e.SubItem.BackColor = Color.Red;
                        break;
                    case KeymarkImportStatus.Warnung:
                        e.SubItem.BackColor = Color.Yellow;
                        break;
                    case KeymarkImportStatus.Ok:
                        e.SubItem.BackColor = Color.White;
                        break;
                }

                return;
            }

            if (e.ColumnIndex == COL_Products_DatabaseStatus.Index)
            {
                Produktvergleich pro = e.Model as
                    Produktvergleich;

                // Colours follow the DB status labels: identical, ignored and CSV-error white,
                // changed yellow, new blue with white text, outdated and RoteKarte dark red with
                // white text.
                switch (pro.Status)
                {
                    case ProduktvergleichStatus.Identisch:
                    case ProduktvergleichStatus.Ignoriert:
                        e.SubItem.BackColor = Color.White;
                        break;
                    case ProduktvergleichStatus.Unterschiedlich:
                        e.SubItem.BackColor = Color.Yellow;
                        break;
                    case ProduktvergleichStatus.Neu:
                        e.SubItem.BackColor = Color.Blue;
                        e.SubItem.ForeColor = Color.White;
                        break;
                    case ProduktvergleichStatus.KeymarkDoppelt:
                    case ProduktvergleichStatus.RoteKarte:
                        e.SubItem.BackColor = Color.DarkRed;
                        e.SubItem.ForeColor = Color.White;
                        break;
                    case ProduktvergleichStatus.CsvFehler:
                        e.SubItem.BackColor = Color.White;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                return;
            }
        }

        private void LST_Hersteller_FormatCell(object sender, FormatCellEventArgs e)
        {
            KeymarkHeatpumpList hersteller =
                    e.Model as KeymarkHeatpumpList;

            // Each column branch returns once done, so at most one branch runs per cell.
            if (e.ColumnIndex == COL_Hersteller_Name.Index)
            {
                if (hersteller.Ignored)
                {
                    e.SubItem.BackColor = Color.LightGray;
                }
                else
                {
                    e.SubItem.BackColor = Color.White;
                }

                return;
            }

            // Colours follow the same sequence of checks as GetAspect_Hersteller_Status from
            // Ignored on: grey for ignored, blue for no database company, yellow for a differing
            // name, green otherwise.
            if (e.ColumnIndex == COL_Hersteller_Status.Index)
            {
                if (hersteller.Ignored)
                {
                    e.SubItem.BackColor = Color.LightGray;

                    return;
                }

                if (hersteller.Company == null)
                {
                    // blau
                    e.SubItem.BackColor = Color.Blue;
                    e.SubItem.ForeColor = Color.White;
                    return;
                }

                if (hersteller.HasAlternateCompanyName)
                {
                    // gelb
                    e.SubItem.BackColor = Color.Yellow;
                    return;
                }

                // grün
                e.SubItem.BackColor = Color.LightGreen;
                return;
            }

            if (e.ColumnIndex == COL_ProdukteFehler.Index)
            {
                // Relies on GetStrichOderAnzahl writing "-" for zero; any other text counts as at
                // least one product.
                if (e.SubItem.Text == "-")
                {
                    e.SubItem.BackColor = Color.White;
                }
                else
                {
                    e.SubItem.BackColor = Color.Red;
                }

                return;
            }

            if (e.ColumnIndex == COL_ProdukteWarnungen.Index)
            {
                if (e.SubItem.Text == "-")
                {
                    e.SubItem.BackColor = Color.White;
                }
                else
                {
                    e.SubItem.BackColor = Color.Yellow;
                }

                return;
            }

            if (e.ColumnIndex == COL_ProdukteIgnoriert.Index)
            {
                if (e.SubItem.Text == "-")
                {
                    e.SubItem.BackColor = Color.White;
                }
                else
                {
                    e.SubItem.BackColor = Color.LightGray;
                }
            }
        }

        private void LST_Hersteller_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made by the view itself while suspended are dropped here;
            // SelectManufacturer does not suspend, so its selection change reaches the presenter
            // like a user click.
            if (!EventsAllowed)
            {
                return;
            }

            _presenter.ManufacturerSelectedRequest(
                LST_Hersteller.SelectedObject as KeymarkHeatpumpList);
        }

        private void LST_Products_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!EventsAllowed)
            {
                return;
            }

            // With zero or several rows selected the presenter receives null, which ShowProdukt
            // shows as an empty, disabled detail panel.
            if (LST_Products.SelectedObjects.Count == 1)
            {
                _presenter.ProductSelectedRequest(
                    LST_Products.SelectedObject as Produktvergleich);
            }
            else
            {
                // bei keiner oder mehr als einer Selektion 
                // alles deaktivieren
                _presenter.ProductSelectedRequest(null);
            }
        }

        #endregion

        #region IKeymarkImportView Members 

        /// <summary>
        /// Not wrapped in SuspendEvents, so SelectedIndexChanged runs and
        /// ManufacturerSelectedRequest is sent unless an outer call has events suspended.
        /// </summary>
        public void SelectManufacturer(KeymarkHeatpumpList info)
        {
            LST_Hersteller.SelectedObject = info;
        }

        public void ShowProdukt(Produktvergleich info)
        {
            SuspendEvents();

            // Every field is reset first so nothing from the previous product remains when the new
            // one lacks a CSV or database side. Unchecking the box here does not reach the
            // presenter because events are suspended.
            LBL_KeymarkCsvFile.Text = "---";
            LBL_ProduktNameDatenbank.Text = "---";
            LBL_ProduktNameKeymark.Text = "---";
            LBL_ProduktInfosDatenbank.Text = "---";
            LBL_StatusMessagesCsvImport.Clear();
            LBL_StatusMessagesDatenbank.Clear();
            TXT_ProductDescription.Clear();
            CHK_PublishProduct.Checked = false;

            // die Texteingabe braucht man nur bei DB-Produkten
            TXT_ProductDescription.Enabled = (info != null
            && info.FoundInDatabase);
            BT_SaveProductDescription.Enabled = (info != null
            && info.FoundInDatabase);

            CHK_PublishProduct.Enabled = (info != null
            && info.FoundInDatabase);

            // The null path must resume before returning, because the switch and the closing
            // ResumeEvents below are skipped.
            if (info == null)
            {
                EnableProduktAktion(false,
                    "Kein einzelnes Produkt ausgewählt.");
                ResumeEvents();
                return;
            }

            // Selecting and scrolling to the product would raise SelectedIndexChanged; the
            // suspension keeps that from calling ProductSelectedRequest again.
            LST_Products.SelectedObject = info;
            LST_Products.EnsureModelVisible(info);

            if (info.FoundInKeymark)
            {
                LBL_KeymarkCsvFile.Text = System.IO.Path.GetFileName(info.KeymarkWp.CsvFileFullPath);
                LBL_ProduktNameKeymark.Text = info.KeymarkWp.Name;

                // The import messages are turned into one string and split on Environment.NewLine,
                // so each message takes its own line in the rich text box.
                LBL_StatusMessagesCsvImport.Lines = info.KeymarkWp.ImportMessages.ToString().
                    Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }

            if (info.FoundInDatabase)
            {
                LBL_ProduktNameDatenbank.Text = info.DatenbankWp.Name;
                LBL_ProduktInfosDatenbank.Text = $"Erstellt am {info.DatenbankWp.CreatedAt:G} von \"{info.DatenbankWp.CreatedBy}\" {Environment.NewLine}" +
                    $"Aktualisiert am {info.DatenbankWp.UpdatedAt:G} von \"{info.DatenbankWp.UpdatedBy}\"";

                TXT_ProductDescription.Text = info.DatenbankWp.Description;
                // Set while suspended, so the stored Visible value is shown without being sent
                // back as a change by CHK_PublishProduct_CheckedChanged.
                CHK_PublishProduct.Checked = info.DatenbankWp.Visible;
            }

            // Each status sets the action label and whether BT_UpdateProduct is usable, and its
            // caption says what it will do: update, create or delete.
            switch (info.Status)
            {
                case ProduktvergleichStatus.Identisch:
                    EnableProduktAktion(false,
                        "Keine Aktion notwendig (Produkte sind identisch).");
                    break;
                case ProduktvergleichStatus.Unterschiedlich:
                    EnableProduktAktion(true, "Das Produkt wurde verändert.", 
                        "Aktualisieren");

                    // One line per difference in the form "Name (keymark/database): 'a' / 'b'".
                    foreach (var diff in info.Differences)
                    {
                        LBL_StatusMessagesDatenbank.AppendText(
                            $"{diff.PropertyName} (keymark/database): '{diff.KeymarkValue}' / '{diff.DatabaseValue}' {Environment.NewLine}");
                    }
                    break;
                case ProduktvergleichStatus.Neu:
                    EnableProduktAktion(true, "Produkt ist noch nicht in der Datenbank enthalten.",
                        "Neu anlegen");

                    break;
                case ProduktvergleichStatus.KeymarkDoppelt:
                    EnableProduktAktion(true, "Prüfen, ob das Produkt doppelt vorhanden ist.",
                        "Löschen");

                    LBL_StatusMessagesDatenbank.AppendText(
                        $"Datenquelle: \"{info.DatenbankWp.Datasource.Text()}\", " +
                        $"Datum: {info.DatenbankWp.DateOfDatasource:d}");
                    break;
                case ProduktvergleichStatus.RoteKarte:
                    // The button stays disabled here; only the data source and the differences are
                    // shown, for a manual check.
                    EnableProduktAktion(false, "Prüfen, ob das Datenblatt aktueller oder umfangreicher ist.");
                    
                    LBL_StatusMessagesDatenbank.AppendText($"Datenquelle: \"{info.DatenbankWp.Datasource.Text()}\", " +
                        $"Datum: {info.DatenbankWp.DateOfDatasource:d}");

                    foreach (var diff in info.Differences)
                    {
                        LBL_StatusMessagesDatenbank.AppendText(
                            $"{diff.PropertyName} (keymark/database): '{diff.KeymarkValue}' / '{diff.DatabaseValue}' {Environment.NewLine}");
                    }
                    break;
                case ProduktvergleichStatus.Ignoriert:
                    EnableProduktAktion(false,
                        "Keine Aktion notwendig (Produkt wird ignoriert).");
                    break;
                case ProduktvergleichStatus.CsvFehler:
                    EnableProduktAktion(false,
                        "Keine Aktion notwendig (CSV-Einlesefehler).");
                    break;
                default:
                    // Resumes before throwing so the counter does not stay raised and block the
                    // event handlers for good.
                    ResumeEvents();
                    throw new ArgumentOutOfRangeException();
            }

            ResumeEvents();
        }

        /// <summary>
        /// The caption defaults to empty, so a disabled button shows no text.
        /// </summary>
        private void EnableProduktAktion(bool enabled, string lbl,
            string button = "")
        {
            this.BT_UpdateProduct.Enabled = enabled;
            this.LBL_AktionProdukt.Text = lbl;
            this.BT_UpdateProduct.Text = button;
        }

        public void UpdateProduktListeUndAktionen(KeymarkHeatpumpList info)
        {
            SuspendEvents();

            // The CSV read button is usable only when the manufacturer has Keymark products to
            // read.
            if (info.HasKeymarkProducts)
            {
                LBL_HerstellerKeymark.Text = info.Herstellername;
                BT_ReadCsvForManufacturer.Enabled = true;
            }
            else
            {
                LBL_HerstellerKeymark.Text = "---";
                BT_ReadCsvForManufacturer.Enabled = false;
            }

            // Creating or assigning a company is offered only while no database company is linked;
            // once Company is set those controls are disabled.
            if (info.Company != null)
            {
                LBL_HerstellerDatenbank.Text = info.Company.Name;

                this.BT_AddNewManufacturer.Enabled = false;
                this.BT_AssignManufacturer.Enabled = false;
                this.CMB_ManufacturersToAssign.Enabled = false;
            }
            else
            {
                LBL_HerstellerDatenbank.Text = "---";

                this.BT_AddNewManufacturer.Enabled = true;
                this.BT_AssignManufacturer.Enabled = true;
                this.CMB_ManufacturersToAssign.Enabled = true;
            }

            // Comparing needs both sides: CSV products and a linked company.
            BT_CompareProducts.Enabled =
                info.HasKeymarkProducts
                && info.Company != null;

            // Neue Produkte
            var neueProdukte = info.Produkte.
                Where(p => p.Status ==
                           ProduktvergleichStatus.Neu);

            // Caption is the count plus singular or plural, e.g. 1 gives "1 Produkt", 0 and 3 give
            // "0 Produkte" and "3 Produkte".
            BT_AddNewProducts.Text =
                $"{neueProdukte.Count()} Produkt{(neueProdukte.Count() == 1 ? String.Empty : "e")}";
            // New and changed products can only be written once a company exists to hold them.
            BT_AddNewProducts.Enabled =
                neueProdukte.Any()
                && info.Company != null;

            // alle geänderten Produkte
            var geänderteProdukte = info.Produkte.
                Where(p => p.Status ==
                           ProduktvergleichStatus.Unterschiedlich);

            BT_UpdateProducts.Text =
                $"{geänderteProdukte.Count()} Produkt{(geänderteProdukte.Count() == 1 ? String.Empty : "e")}";
            BT_UpdateProducts.Enabled =
                geänderteProdukte.Any()
                && info.Company != null;


            // markierte, veraltete Produkte
            var delProducts = LST_Products.SelectedObjects.Cast<Produktvergleich>().
                Where(p => p.Status ==
                           ProduktvergleichStatus.KeymarkDoppelt);

            BT_DeleteProducts.Text =
                $"{delProducts.Count()} Produkt{(delProducts.Count() == 1 ? String.Empty : "e")}";
            BT_DeleteProducts.Enabled = delProducts.Any();


            ResumeEvents();
        }

        public void ShowProdukte(List<Produktvergleich> produkte)
        {
            SuspendEvents();
            LST_Products.
                SetObjects(produkte);
            ResumeEvents();
        }

        #endregion

        private void BT_AddNewManufacturer_Click(object sender, EventArgs e)
        {
            _presenter.AddNewManufacturer();
        }

        private void BT_AssignManufacturer_Click(object sender, EventArgs e)
        {
            // SelectedValue is the chosen FbCompany, or null when nothing is selected; the
            // presenter receives it as is.
            _presenter.AssignManufacturer(CMB_ManufacturersToAssign.SelectedValue as FbCompany);
        }

        private void BT_CompareProducts_Click(object sender, EventArgs e)
        {
            _presenter.CompareProductsRequest();
        }

        private void BT_AlleProdukteVergleichen_Click(object sender, EventArgs e)
        {
            _presenter.CompareAllProductsRequest();
        }

        private void BT_SaveProductDescription_Click(object sender, EventArgs e)
        {
            // The description is passed as typed; the box is enabled only for products with a
            // database record.
            _presenter.SaveProductDescriptionRequest(TXT_ProductDescription.Text);
        }

        private void BT_UpdateProduct_Click(object sender, EventArgs e)
        {
            _presenter.UpdateProductRequest();
        }

        private void BT_ReadCsvForManufacturer_Click(object sender, EventArgs e)
        {
            _presenter.ReadCsvFilesForManufacturerRequest();
        }

        private void BT_AddNewProducts_Click(object sender, EventArgs e)
        {
            _presenter.AddNewProductsRequest();
        }

        private void BT_UpdateProducts_Click(object sender, EventArgs e)
        {
            _presenter.UpdateProductsRequest();
        }

        private void CHK_PublishProduct_CheckedChanged(object sender, EventArgs e)
        {
            // Only user clicks are forwarded; changes made by ShowProdukt run while suspended and
            // are not reported.
            if (EventsAllowed)
            {
                _presenter.PublishProductChangedRequest(
                    CHK_PublishProduct.Checked);
            }
        }

        private void BT_DeleteProducts_Click(object sender, EventArgs e)
        {
            // Filters the selection again with the same rule as the button caption, so selected
            // rows with any other status are left out.
            var delProducts = LST_Products.SelectedObjects.Cast<Produktvergleich>().
                Where(p => p.Status ==
                    ProduktvergleichStatus.KeymarkDoppelt);

            _presenter.DeleteProductsRequest(delProducts);
        }
    }
}
