/*
 * Windows Forms window for the Keymark CSV tool. Button clicks and the Load event go straight to
 * the presenter, and the presenter writes back through the IKeymarkCsvView members. SetPresenter
 * must run before the form loads, because the Load handler calls the presenter.
 */
using System;
using System.Windows.Forms;

using QuareTix.GeoTSol.Database.Wartung;



namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    public partial class KeymarkCsvView : Form, IKeymarkCsvView
    {
        #region Felder

        private KeymarkCsvPresenter _presenter;

        #endregion


        #region Konstruktoren

        public KeymarkCsvView()
        {
            InitializeComponent();
        }

        public void SetPresenter(KeymarkCsvPresenter presenter)
        {
            _presenter = presenter;
        }

        #endregion

        /// <summary>
        /// Write-only; ViewOpenRequest sets it once when the form loads.
        /// </summary>
        public string BaseFolder { set { LBL_Basisordner.Text = value; } }
        public bool ExistierendeDateienBehalten
        {
            get { return CHK_ExistierendeDateienBehalten.Checked; }
            set { CHK_ExistierendeDateienBehalten.Checked = value; }
        }

        private void WaermepumpenKeymarkView_Load(object sender, EventArgs e)
        {
            _presenter.ViewOpenRequest();
        }

        #region ButtonClick - Archivieren

        private void BT_CsvDateienArchivieren_Click(object sender, EventArgs e)
        {
            _presenter.CsvDateienArchivierenRequest();
        }

        public void SetArchivierenStatus(string quelle, string ziel, string status, bool enableUI)
        {
            // The archive timer calls this from pool threads, so the method re-enters itself on
            // the UI thread through Invoke, which waits until the update is done.
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetArchivierenStatus(quelle, ziel, status, enableUI)));
                return;
            }

            BT_CsvDateienArchivieren.Enabled = enableUI;
            BT_ScanCsvFiles.Enabled = enableUI;
            // Archiving has no cancel, so the cancel button is always off here.
            BT_CancelScanCsvFiles.Enabled = false;
            LBL_ArchivierenStatus.Text = status;
            LBL_ArchivQuelle.Text = quelle;
            LBL_ArchivZiel.Text = ziel;
            // Lets the labels repaint while the UI thread is busy, such as during the synchronous
            // delete in CsvDateienArchivierenRequest.
            Application.DoEvents();
        }

        #endregion


        #region ButtonClick - Scan

        private void BT_ScanCsvFiles_Click(object sender, EventArgs e)
        {
            _presenter.ScanCsvFilesRequest();
        }

        /// <summary>
        /// Has no Invoke check: the presenter calls this from BackgroundWorker progress and
        /// completion events, which run on the UI thread that started the scan.
        /// </summary>
        public void SetScanStatus(string hersteller, string typ, bool enableUI)
        {
            BT_CsvDateienArchivieren.Enabled = enableUI;
            BT_ScanCsvFiles.Enabled = enableUI;
            // Cancel is enabled exactly while the other two buttons are disabled.
            BT_CancelScanCsvFiles.Enabled = !enableUI;

            LBL_ScanHerstellerStatus.Text = hersteller;
            LBL_ScanTypStatus.Text= typ;
            Application.DoEvents();
        }

        private void BT_CancelScanCsvFiles_Click(object sender, EventArgs e)
        {
            _presenter.CancelScanCsvFilesRequest();
        }

        #endregion
    }
}
