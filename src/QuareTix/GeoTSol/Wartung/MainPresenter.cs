/*
 * Lists the config file's connection strings as DatabaseConfig entries for the main window, keeps
 * whichever entry the window last reports as selected, and opens each maintenance window with its
 * own freshly built view and presenter. Only the Betriebspunkte and Keymark import paths go
 * through ConnectDatabase, so a database must have been reported selected before either button is
 * used.
 */
using System.Configuration;
using System.Linq;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Wartung.Anlageneditor;
using QuareTix.GeoTSol.Wartung.Regressionstests;
using QuareTix.GeoTSol.Wartung.Waermepumpen;
using QuareTix.GeoTSol.Wartung.WaermepumpenKeymark;

namespace QuareTix.GeoTSol.Wartung
{
    /// <summary>
    /// Offers the databases of the config file and opens the maintenance tools; the database
    /// tools connect to the chosen database first.
    /// </summary>
    class MainPresenter
    {
        private readonly IMainView _view;
        private DatabaseConfig _selectedDatabase;

        public MainPresenter(IMainView view)
        {
            _view = view;
        }

        #region Ereignisse vom Hauptfenster

        internal void ViewOpenRequest()
        {
            // Each connectionStrings entry becomes one DatabaseConfig in config order; the view's
            // setter then reports its current list item back through DatabaseSelectedRequest.
            _view.PossibleDatabases = ConfigurationManager.ConnectionStrings.Cast<ConnectionStringSettings>()
                .Select(c => new DatabaseConfig { Name = c.Name, ConnectionString = c.ConnectionString })
                .ToArray();
        }

        internal void DatabaseSelectedRequest(DatabaseConfig database)
        {
            // Only stores the choice; a different selection reaches DatabaseAccess when the next
            // database tool opens.
            _selectedDatabase = database;
        }

        internal void OpenAnlageneditorRequest()
        {
            var view = new AnlagenEditorView();
            view.SetPresenter(new AnlagenEditorPresenter(view));
            view.Show();
        }

        internal void OpenBetriebspunkteRequest()
        {
            // Connects before the view and presenter are created, so the connection is already in
            // place when the window is built.
            ConnectDatabase();
            var view = new BetriebspunkteView();
            view.SetPresenter(new BetriebspunktePresenter(view));
            view.Show();
        }

        internal void OpenKeymarkCsvRequest()
        {
            var view = new KeymarkCsvView();
            view.SetPresenter(new KeymarkCsvPresenter(view));
            view.Show();
        }

        internal void OpenKeymarkImportRequest()
        {
            ConnectDatabase();
            var view = new KeymarkImportView();
            view.SetPresenter(new KeymarkImportPresenter(view));
            view.Show();
        }

        internal void OpenRegressionstestsRequest()
        {
            var view = new RegressionstestsView();
            view.SetPresenter(new RegressionstestsPresenter(view));
            view.Show();
        }

        #endregion

        private void ConnectDatabase()
        {
            // The static DatabaseAccess is shared by every window, so this connection string
            // replaces any earlier one for all of them.
            DatabaseAccess.ConnectionString = _selectedDatabase.ConnectionString;
            DatabaseAccess.Connect();
        }
    }
}
