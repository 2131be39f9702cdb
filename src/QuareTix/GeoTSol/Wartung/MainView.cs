/*
 * Main window that forwards each UI event to MainPresenter and shows the database list it is
 * given. A counter mutes the list's selection event while its data source is being replaced, after
 * which the current selection is reported exactly once.
 */
using System;
using System.Windows.Forms;

namespace QuareTix.GeoTSol.Wartung
{
    public partial class MainView : Form, IMainView
    {
        private MainPresenter _presenter;
        /// <summary>
        /// Counts open SuspendEvents calls; selection events pass only at zero, so each suspend
        /// needs its matching resume.
        /// </summary>
        private int _eventsAllowedCounter;

        public MainView()
        {
            _eventsAllowedCounter = 0;
            InitializeComponent();
        }

        private void SuspendEvents() => _eventsAllowedCounter++;

        private void ResumeEvents() => _eventsAllowedCounter--;

        private bool EventsAllowed => _eventsAllowedCounter == 0;

        /// <summary>
        /// Must be called before the form loads, because MainView_Load and the list events use
        /// _presenter.
        /// </summary>
        internal void SetPresenter(MainPresenter presenter)
        {
            _presenter = presenter;
        }

        #region IMainView

        public DatabaseConfig[] PossibleDatabases
        {
            set
            {
                // Binding a new DataSource can raise SelectedIndexChanged; the counter mutes it so
                // that the selection is reported only once, below.
                SuspendEvents();
                LST_Datenbanken.DataSource = value;
                ResumeEvents();
                // After binding, SelectedItem is the list's first entry, or null for an empty
                // array, so DatabaseSelectedRequest can receive null.
                _presenter.DatabaseSelectedRequest(LST_Datenbanken.SelectedItem as DatabaseConfig);
            }
        }

        #endregion

        #region Ui-Event Methoden

        private void MainView_Load(object sender, EventArgs e)
        {
            _presenter.ViewOpenRequest();
        }

        private void LST_Datenbanken_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventsAllowed)
                _presenter.DatabaseSelectedRequest(LST_Datenbanken.SelectedItem as DatabaseConfig);
        }

        private void BT_Anlageneditor_Click(object sender, EventArgs e) => _presenter.OpenAnlageneditorRequest();

        private void BT_Betriebspunkte_Click(object sender, EventArgs e) => _presenter.OpenBetriebspunkteRequest();

        private void BT_KeymarkCsv_Click(object sender, EventArgs e) => _presenter.OpenKeymarkCsvRequest();

        private void BT_KeymarkImport_Click(object sender, EventArgs e) => _presenter.OpenKeymarkImportRequest();

        private void BT_Regressionstests_Click(object sender, EventArgs e) => _presenter.OpenRegressionstestsRequest();

        #endregion
    }
}
