/*
 * Imports Keymark heat pump data into the product database and drives the view that shows it.
 * ViewOpenRequest must run first: it builds the shared manufacturer list from the CSV folders and
 * from the heat pump companies in the database, and the other methods index or select from that
 * list. Bulk reads and compares run Parallel.For in a background task. Meanwhile the UI thread
 * takes finished entries from a queue, updates the view and pumps messages until the task ends.
 * Single-manufacturer actions work on _selectedHersteller and product actions on _selectedProdukt,
 * so a manufacturer or product must be selected before them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Database.Wartung;

namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    public class KeymarkImportPresenter
    {
        private readonly IKeymarkImportView _view;
        /// <summary>
        /// One entry per CSV manufacturer folder plus one per database-only company, sorted by
        /// name. Workers index it by position, and it is also the lock object for the progress
        /// counter.
        /// </summary>
        private List<KeymarkHeatpumpList> _keymarkWaermepumpen;
        /// <summary>
        /// Null until ManufacturerSelectedRequest gets a non-null entry; the manufacturer and
        /// product actions use it without a null check.
        /// </summary>
        private KeymarkHeatpumpList _selectedHersteller;
        /// <summary>
        /// Reset to null whenever the manufacturer view is refreshed; product actions use it
        /// without a null check, so a product must be selected first.
        /// </summary>
        private Produktvergleich _selectedProdukt;
        /// <summary>
        /// Incremented by workers under the list lock; the UI loop reads it for the status text.
        /// </summary>
        private int _anzahlEingelesen;
        /// <summary>
        /// Filled by the workers and drained on the UI thread; a new queue is created for each bulk
        /// run.
        /// </summary>
        private ConcurrentQueue<KeymarkHeatpumpList> _fertig;


        public KeymarkImportPresenter(IKeymarkImportView view)
        {
            _view = view;
        }

        internal void ViewOpenRequest()
        {
            //Keymark-Wärmepumpen einlesen
            string[] paths = Directory.GetDirectories(KeymarkCsvHelper.CsvFolder);
            // Each subfolder of the CSV folder is read as one manufacturer, in the order
            // Directory.GetDirectories returns them.
            _keymarkWaermepumpen = new List<KeymarkHeatpumpList>();
            foreach (string path in paths)
            {
                _keymarkWaermepumpen.Add(KeymarkCsvHelper.ReadManufacturer(path, DatabaseAccess.Database));
                _view.ShowStatus($"Lade Hersteller aus CSV-Dateien... {_keymarkWaermepumpen.Count}/{paths.Count()}");
                // The loading runs on the UI thread, so DoEvents is what lets the status text
                // repaint between manufacturers.
                Application.DoEvents();
            }

            _view.ShowStatus("Lade restliche Hersteller aus der Datenbank...");
            // Database companies whose name equals a CSV manufacturer's company are removed, so
            // each company ends up in the list once.
            List<FbCompany> restliche = DatabaseAccess.Database.GetCompaniesForProductGroup(FbProductGroup.Waermepumpen_Wärmepumpen).ToList();
            //Hersteller entfernen, die schon vorhanden sind.
            foreach (KeymarkHeatpumpList info in _keymarkWaermepumpen)
            {
                if (info.Company != null)
                {
                    // Equals is an exact, case-sensitive match, and only the first company with
                    // that name is removed per CSV entry.
                    FbCompany company = restliche.FirstOrDefault(c => c.Name.Equals(info.Company.Name));
                    if (company != null)
                        restliche.Remove(company);
                }
            }

            //hinzufügen
            int counter = 1;
            // After this loop the list is sorted by Herstellername for entries with Keymark
            // products and by company name for the others.
            foreach (FbCompany company in restliche)
            {
                _view.ShowStatus($"Lade restliche Hersteller aus der Datenbank... {counter++}/{restliche.Count}");
                Application.DoEvents();
                // Database-only entries carry just the company and no CSV data.
                _keymarkWaermepumpen.Add(new KeymarkHeatpumpList { Company = company });
            }

            //sortieren
            _keymarkWaermepumpen.Sort((c1, c2) => string.Compare(c1.HasKeymarkProducts ? c1.Herstellername : c1.Company.Name, c2.HasKeymarkProducts ? c2.Herstellername : c2.Company.Name));
            _view.ShowStatus("Bereit.");

            _view.ShowCsvManufacturer(_keymarkWaermepumpen);
            // The list must not be empty here; the first entry after sorting becomes the initial
            // selection.
            _view.SelectManufacturer(_keymarkWaermepumpen[0]);
        }

        //Alle CSV-Dateien einlesen!
        internal void ReadAllCsvFilesRequest()
        {
            // Progress state is reset so the status counts from zero for this run.
            _anzahlEingelesen = 0;
            _fertig = new ConcurrentQueue<KeymarkHeatpumpList>();

            //Einlesen
            Task einlesen = Task.Run(() => Parallel.For(0, _keymarkWaermepumpen.Count, ReadCsvFilesForManufacturerParallel));

            //UI updaten
            while (!einlesen.IsCompleted || !_fertig.IsEmpty)
            {
                // Drains every entry queued since the last pass. The outer condition also waits
                // for an empty queue, so entries queued just before the task ends are still shown.
                while (_fertig.TryDequeue(out KeymarkHeatpumpList info))
                {
                    // The counter may already include entries still in the queue. For example,
                    // three entries finished between passes each show "3/N".
                    _view.ShowStatus($"Hersteller {_anzahlEingelesen}/{_keymarkWaermepumpen.Count}");
                    _view.UpdateCsvManufacturer(info);
                }
                
                // The loop stays on the UI thread, so view updates happen there; the sleep and
                // DoEvents keep the form responsive while the workers run.
                Thread.Sleep(50);
                Application.DoEvents();
            }
            // A worker's error ends the loop too and is shown instead of "Bereit.".
            _view.ShowStatus(einlesen.IsFaulted ? "Fehler aufgetreten: " + einlesen.Exception.GetBaseException().Message : "Bereit.");
        }

        /// <summary>
        /// Runs on a thread-pool thread for list index nr and makes no view calls; results reach
        /// the UI only through the queue.
        /// </summary>
        private void ReadCsvFilesForManufacturerParallel(int nr)
        {
            KeymarkHeatpumpList info = _keymarkWaermepumpen[nr];
            // An entry that already has products is skipped but still counted and queued, so the
            // progress reaches the full count.
            if (info.Count == 0)
            {
                //nur einlesen, wenn noch nicht gemacht!
                KeymarkCsvHelper.ReadCsvFilesForManufacturer(info);
            }
            // The lock guards the shared counter shown in the status; the UI loop ends once the
            // workers are done and the queue it takes the finished entries from is empty.
            Monitor.Enter(_keymarkWaermepumpen);
            _anzahlEingelesen++;
            _fertig.Enqueue(info);
            Monitor.Exit(_keymarkWaermepumpen);
        }

        /// <summary>
        /// Same polling pattern as ReadAllCsvFilesRequest, but each worker compares the
        /// manufacturer's products with the database.
        /// </summary>
        internal void CompareAllProductsRequest()
        {
            _anzahlEingelesen = 0;
            _fertig = new ConcurrentQueue<KeymarkHeatpumpList>();

            //Einlesen
            Task vergleichen = Task.Run(() => Parallel.For(0, _keymarkWaermepumpen.Count, CompareProductsParallel));

            //UI updaten
            while (!vergleichen.IsCompleted || !_fertig.IsEmpty)
            {
                while (_fertig.TryDequeue(out KeymarkHeatpumpList info))
                {
                    _view.ShowStatus($"Hersteller {_anzahlEingelesen}/{_keymarkWaermepumpen.Count}");
                    _view.UpdateCsvManufacturer(info);
                }

                Thread.Sleep(50);
                Application.DoEvents();
            }

            _view.ShowStatus(vergleichen.IsFaulted ? "Fehler aufgetreten: " + vergleichen.Exception.GetBaseException().Message : "Bereit.");
        }

        internal void CompareProductsRequest()
        {
            // Runs on the UI thread; the progress handler shows each message and pumps messages
            // while the compare works.
            KeymarkImportHelper.CompareProducts(_selectedHersteller, CompareProgressHandler, DatabaseAccess.Database);
            _view.ShowStatus("Bereit.");
            // The refresh also clears the selected product, since the compare rebuilds the product
            // comparisons.
            UpdateViewHersteller();
        }

        private void CompareProductsParallel(int nr)
        {
            // Each worker opens its own connection for its compare. No progress handler is passed,
            // so the worker makes no view calls.
            DatabaseAccess.Connect();
            KeymarkHeatpumpList info = _keymarkWaermepumpen[nr];

            try
            {
                //Produkte vergleichen
                KeymarkImportHelper.CompareProducts(info, null, DatabaseAccess.Database);
            }
            finally
            {
                // Closed also when the compare throws.
                DatabaseAccess.Disconnect();
            }

            // The entry is reported as done only after the connection is closed.
            Monitor.Enter(_keymarkWaermepumpen);
            _anzahlEingelesen++;
            _fertig.Enqueue(info);
            Monitor.Exit(_keymarkWaermepumpen);
        }

        /// <summary>
        /// Clear empties the entry before the company info is refreshed and the CSV files are read
        /// again, so no products from an earlier read remain.
        /// </summary>
        private void ReadCsvForManufacturer(KeymarkHeatpumpList info)
        {
            _view.ShowStatus("Lese CSV-Dateien für " + info.Herstellername + " ein.");
            Application.DoEvents();
            info.Clear();

            KeymarkCsvHelper.UpdateCompanyInfo(info, DatabaseAccess.Database);
            KeymarkCsvHelper.ReadCsvFilesForManufacturer(info);
            UpdateViewHersteller();
            _view.ShowStatus("Bereit.");
            // Selects the entry again after the refresh.
            _view.SelectManufacturer(info);
        }

        internal void ReadCsvFilesForManufacturerRequest()
        {
            ReadCsvForManufacturer(_selectedHersteller);
        }

        internal void ManufacturerSelectedRequest(KeymarkHeatpumpList selected)
        {
            // A null selection is ignored, and the previous manufacturer stays selected.
            if (selected == null)
                return;
            _selectedHersteller = selected;
            UpdateViewHersteller();
        }

        /// <summary>
        /// Refreshes the manufacturer and its product list and drops the product selection.
        /// </summary>
        private void UpdateViewHersteller()
        {
            _view.UpdateCsvManufacturer(_selectedHersteller);
            _view.UpdateProduktListeUndAktionen(_selectedHersteller);
            _view.ShowProdukte(_selectedHersteller.Produkte);
            _selectedProdukt = null;
            _view.ShowProdukt(null); 
        }

        /// <summary>
        /// Like UpdateViewHersteller but keeps the current product selection, which may be null,
        /// and refreshes it.
        /// </summary>
        private void UpdateHerstellerUndProdukte()
        {
            _view.UpdateCsvManufacturer(_selectedHersteller);
            _view.UpdateProduktListeUndAktionen(_selectedHersteller);
            _view.ShowProdukte(_selectedHersteller.Produkte);
            _view.UpdateProduct(_selectedProdukt);
            _view.ShowProdukt(_selectedProdukt);
        }

        #region Hersteller zuordnen/anlegen

        /// <summary>
        /// Progress callback for a single-manufacturer compare; DoEvents lets each message show
        /// while the compare blocks the UI thread.
        /// </summary>
        private void CompareProgressHandler(string text)
        {
            _view.ShowStatus(text);
            Application.DoEvents();
        }


        /// <summary>
        /// Asks first, with No as the default button; any answer other than Yes leaves the database
        /// unchanged.
        /// </summary>
        internal void AddNewManufacturer()
        {
            if (MessageBox.Show("Soll der Hersteller " + _selectedHersteller.Herstellername + " neu angelegt werden?", "Neuen Hersteller anlegen", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            //Hersteller anlegen
            // Only the company record is written here. The CSV data is then read again and
            // compared, so the new company is matched by its name.
            FbCompany company = new FbCompany
            {
                    ID = Guid.NewGuid(),
                Name = _selectedHersteller.Herstellername,
                 CreatedBy = Environment.UserName,
                CreatedAt =  DateTime.Now,
                 UpdatedBy = Environment.UserName,
                UpdatedAt =  DateTime.Now,
                UserDefined = false
            };
            // UpdateCompany stores the new company record.
            DatabaseAccess.Database.UpdateCompany(company);

            // The entry is read again before the compare so the compare works on the updated
            // company info.
            ReadCsvForManufacturer(_selectedHersteller);
            CompareProductsRequest();
        }

        /// <summary>
        /// Stores the Keymark name as an alternate name of the chosen database company, then reads
        /// and compares again like AddNewManufacturer.
        /// </summary>
        internal void AssignManufacturer(FbCompany company)
        {
            if (MessageBox.Show("Soll der Keymark-Hersteller " + _selectedHersteller.Herstellername + " dem Datenbank-Hersteller " + company.Name + " zugeordnet werden?", "Hersteller zuordnen", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            //Werte aktualisieren
            DatabaseAccess.Database.AddAlternateCompanyName(company.ID, _selectedHersteller.Herstellername);
            ReadCsvForManufacturer(_selectedHersteller);
            CompareProductsRequest();
        }

        #endregion

        #region Produkte

        /// <summary>
        /// The product list and actions are refreshed so the available actions follow the selected
        /// product.
        /// </summary>
        internal void ProductSelectedRequest(Produktvergleich produktvergleich)
        {
            _selectedProdukt = produktvergleich;
            _view.UpdateProduktListeUndAktionen(_selectedHersteller);
            _view.ShowProdukt(_selectedProdukt);
        }

        /// <summary>
        /// Requires a selected product that has a database record; the new description is written
        /// straight to the database.
        /// </summary>
        internal void SaveProductDescriptionRequest(string text)
        {
            _selectedProdukt.DatenbankWp.Description = text;
            DatabaseAccess.Database.UpdateProduct(_selectedProdukt.DatenbankWp, true);
        }

        internal void DeleteProductsRequest(IEnumerable<Produktvergleich> produkte)
        {
            if (MessageBox.Show($"Sollen {produkte.Count()} Produkte gelöscht werden, die ausschließlich in der Datenbank vorhanden sind?", "Produkte löschen", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            foreach (Produktvergleich p in produkte)
            {
                // Each product is deleted in the database first and then removed from the list. A
                // deleted selected product is unselected so the refresh does not show it.
                DatabaseAccess.Database.DeleteProduct(p.DatenbankWp.ID);
                _selectedHersteller.Produkte.Remove(p);
                if (p == _selectedProdukt)
                    _selectedProdukt = null;
            }

            UpdateHerstellerUndProdukte();
        }

        /// <summary>
        /// Die Datenbank mit den Keymark-Daten aktualisieren.
        /// </summary>
        internal void UpdateProductRequest()
        {
            // Unterschiedlich writes the Keymark data over the database record under the same ID,
            // keeping its description and creation data. Neu stores the Keymark product under a
            // new ID. KeymarkDoppelt deletes the database record.
            switch (_selectedProdukt.Status)
            {
                case ProduktvergleichStatus.Unterschiedlich:
                    //Produkte zusammenführen, in DB aktualisieren
                    _selectedProdukt.KeymarkFb.ID = _selectedProdukt.DatenbankWp.ID;
                    _selectedProdukt.KeymarkFb.SetIdInExtendedProperties();
                    _selectedProdukt.KeymarkFb.Description = _selectedProdukt.DatenbankWp.Description;
                    _selectedProdukt.KeymarkFb.CreatedAt = _selectedProdukt.DatenbankWp.CreatedAt;
                    _selectedProdukt.KeymarkFb.CreatedBy = _selectedProdukt.DatenbankWp.CreatedBy;
                    _selectedProdukt.KeymarkFb.UpdatedBy = Environment.UserName;
                    _selectedProdukt.KeymarkFb.Datasource = FbDatasource.Keymark;
                    _selectedProdukt.KeymarkFb.DateOfDatasource = _selectedHersteller.KeymarkDate;
                    DatabaseAccess.Database.UpdateProduct(_selectedProdukt.KeymarkFb, true);
                    // Reloads the stored product so the comparison shows what the database now
                    // holds.
                    _selectedProdukt.UpdateDatenbankWp(DatabaseAccess.Database.GetProduct<FbWaermepumpe>(_selectedProdukt.KeymarkFb.ID));
                    break;
                case ProduktvergleichStatus.Neu:
                    //Keymark-Produkt neu anlegen
                    _selectedProdukt.KeymarkFb = KeymarkImportHelper.ConvertKeymarkToFb(_selectedProdukt.KeymarkWp, _selectedHersteller.Company);
                    _selectedProdukt.KeymarkFb.ID = Guid.NewGuid();
                    _selectedProdukt.KeymarkFb.SetIdInExtendedProperties();
                    _selectedProdukt.KeymarkFb.CreatedAt = DateTime.Now;
                    _selectedProdukt.KeymarkFb.CreatedBy = Environment.UserName;
                    DatabaseAccess.Database.UpdateProduct(_selectedProdukt.KeymarkFb, true);
                    // Like the Unterschiedlich case, this reloads the saved record into the
                    // comparison.
                    _selectedProdukt.UpdateDatenbankWp(DatabaseAccess.Database.GetProduct<FbWaermepumpe>(_selectedProdukt.KeymarkFb.ID));
                    break;
                case ProduktvergleichStatus.KeymarkDoppelt:
                    DatabaseAccess.Database.DeleteProduct(_selectedProdukt.DatenbankWp.ID);
                    // Removes from the list and drops the selection before the view refresh, so that
                    // refresh does not show the deleted product.
                    _selectedHersteller.Produkte.Remove(_selectedProdukt);
                    _selectedProdukt = null;
                    break;
                case ProduktvergleichStatus.RoteKarte:
                default:
                    // RoteKarte and any unknown status are not handled here and throw an
                    // exception.
                    throw new ArgumentOutOfRangeException();
            }

            UpdateHerstellerUndProdukte();
        }

        /// <summary>
        /// Appends a line that starts with the local time in the invariant universal sortable
        /// pattern, for example "year-month-day hours:minutes:seconds - text". It changes only the
        /// given object and saves nothing.
        /// </summary>
        internal void AddProductDescriptionWithTimeStamp(FbProduct product, string zeile)
        {
            string text = DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.UniversalSortableDateTimePattern) + " - " + zeile;
            // An empty or whitespace-only description is replaced rather than extended, so no
            // blank first line is produced.
            if (string.IsNullOrWhiteSpace(product.Description))
            {
                product.Description = text;
            }
            else
            {
                product.Description = product.Description + Environment.NewLine + text;
            }
        }

        internal void PublishProductChangedRequest(bool visible)
        {
            // The visibility change is saved right away to the database record.
            _selectedProdukt.DatenbankWp.Visible = visible;
            DatabaseAccess.Database.UpdateProduct(_selectedProdukt.DatenbankWp, true);
        }

        /// <summary>
        /// Bulk version of the Neu case for every new product of the selected manufacturer; it also
        /// sets the Keymark data source and date.
        /// </summary>
        internal void AddNewProductsRequest()
        {
            foreach (Produktvergleich produktvergleich in _selectedHersteller.Produkte)
            {
                if (produktvergleich.Status == ProduktvergleichStatus.Neu)
                {
                    //Keymark-Produkt neu anlegen
                    produktvergleich.KeymarkFb = KeymarkImportHelper.ConvertKeymarkToFb(produktvergleich.KeymarkWp, _selectedHersteller.Company);
                    produktvergleich.KeymarkFb.ID = Guid.NewGuid();
                    produktvergleich.KeymarkFb.SetIdInExtendedProperties();
                    produktvergleich.KeymarkFb.CreatedAt = DateTime.Now;
                    produktvergleich.KeymarkFb.CreatedBy = Environment.UserName;
                    produktvergleich.KeymarkFb.Datasource = FbDatasource.Keymark;
                    produktvergleich.KeymarkFb.DateOfDatasource = _selectedHersteller.KeymarkDate;
                    DatabaseAccess.Database.UpdateProduct(produktvergleich.KeymarkFb, true);
                    produktvergleich.UpdateDatenbankWp(DatabaseAccess.Database.GetProduct<FbWaermepumpe>(produktvergleich.KeymarkFb.ID));
                }
            }
            // Refreshing once after the loop shows all saved products together.
            UpdateHerstellerUndProdukte();
        }

        /// <summary>
        /// Bulk version of the Unterschiedlich case for every differing product of the selected
        /// manufacturer; each product is saved and reloaded one at a time.
        /// </summary>
        internal void UpdateProductsRequest()
        {
            foreach (Produktvergleich produktvergleich in _selectedHersteller.Produkte)
            {
                if (produktvergleich.Status == ProduktvergleichStatus.Unterschiedlich)
                {
                    //Produkte zusammenführen, in DB aktualisieren
                    produktvergleich.KeymarkFb.ID = produktvergleich.DatenbankWp.ID;
                    produktvergleich.KeymarkFb.SetIdInExtendedProperties();
                    produktvergleich.KeymarkFb.Description = produktvergleich.DatenbankWp.Description;
                    produktvergleich.KeymarkFb.CreatedAt = produktvergleich.DatenbankWp.CreatedAt;
                    produktvergleich.KeymarkFb.CreatedBy = produktvergleich.DatenbankWp.CreatedBy;
                    produktvergleich.KeymarkFb.UpdatedBy = Environment.UserName;
                    produktvergleich.KeymarkFb.Datasource = FbDatasource.Keymark;
                    produktvergleich.KeymarkFb.DateOfDatasource = _selectedHersteller.KeymarkDate;
                    DatabaseAccess.Database.UpdateProduct(produktvergleich.KeymarkFb, true);
                    produktvergleich.UpdateDatenbankWp(DatabaseAccess.Database.GetProduct<FbWaermepumpe>(produktvergleich.KeymarkFb.ID));
                }
            }
            UpdateHerstellerUndProdukte();

        }

        #endregion

    }
}
