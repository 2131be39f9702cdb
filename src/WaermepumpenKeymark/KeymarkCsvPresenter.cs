/*
 * Downloads heat-pump CSV data from the Keymark site into one folder per manufacturer, and copies
 * that folder tree into a dated archive, reporting progress to an IKeymarkCsvView. A scan runs on
 * the shared _worker. It loads the manufacturer list page, each manufacturer's model table, each
 * model's page and its export page, then fetches the CSV, appends four info rows and logs
 * failures. Progress travels as (manufacturer text, model text, enableUI) tuples through
 * ReportProgress to SetScanStatus. Archiving copies on a separate worker while a timer polls
 * folder counts; _timer and _timerLock are shared by the UI thread, the timer ticks and the copy
 * worker.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.Threading;

using QuareTix.Common;
using QuareTix.Drawing;
using HtmlAgilityPack;
using QuareTix.GeoTSol.Database.Wartung;



namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    public class KeymarkCsvPresenter
    {
        #region Felder

        /// <summary>
        /// All status output goes through this view. Scan updates reach it only from worker events,
        /// while archive updates come from several threads.
        /// </summary>
        private readonly IKeymarkCsvView _view;
        /// <summary>
        /// One worker is reused for every scan; RunWorkerAsync throws while a scan is still
        /// running.
        /// </summary>
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        /// <summary>
        /// Null while no archive copy runs. CsvDateienArchivierenRequest creates it, and it is set
        /// back to null under _timerLock when the copy ends.
        /// </summary>
        private System.Threading.Timer _timer;
        private readonly object _timerLock = new object();
        /// <summary>
        /// Read from application settings on every access. Every page and CSV link is this prefix
        /// plus a site-relative href.
        /// </summary>
        private static string KEYMARK_BASE_URL => Properties.Settings.Default.KeymarkBaseUrl;

        #endregion


        #region Konstruktoren

        public KeymarkCsvPresenter(IKeymarkCsvView view)
        {
            _view = view;

            // The handlers are attached once here. DoWork runs ScanCsvFiles on a pool thread,
            // while ProgressChanged fires on the thread that called RunWorkerAsync, normally the
            // UI thread.
            _worker.DoWork += (sender, e) => { ScanCsvFiles(); };
            _worker.ProgressChanged += (sender, e) => { ScanCsvFilesProgressChanged(e); };
            // An error outside the per-model tries ends the scan: it is shown and the buttons are
            // enabled again.
            _worker.RunWorkerCompleted += (sender, e) => { if (e.Error != null) _view.SetScanStatus("Fehler aufgetreten: " + e.Error.Message, string.Empty, true); };
            // Both are needed: ReportProgress throws without the first, and CancelAsync throws
            // without the second.
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
        }

        #endregion



        #region Methoden

        /// <summary>
        /// Called from the view's Load event. It fills the folder labels and clears the keep-files
        /// box, so a scan starts from an empty folder unless the user ticks it. It also enables the
        /// buttons.
        /// </summary>
        internal void ViewOpenRequest()
        {
            _view.BaseFolder = KeymarkCsvHelper.BaseFolder;
            _view.SetArchivierenStatus(KeymarkCsvHelper.CsvFolder, KeymarkCsvHelper.ArchiveTodayFolder, string.Empty, true);
            _view.ExistierendeDateienBehalten = false;
            _view.SetScanStatus(string.Empty, string.Empty, true);
        }

        #endregion



        #region Methoden - Archivieren

        /// <summary>
        /// Copies the whole CSV folder into today's archive folder. The existence check, the
        /// question and any delete run on the UI thread; only the copy runs in the background.
        /// Declining the overwrite leaves everything unchanged.
        /// </summary>
        internal void CsvDateienArchivierenRequest()
        {
            if (Directory.Exists(KeymarkCsvHelper.ArchiveTodayFolder))
            {
                DialogResult result = MessageBox.Show("Das Verzeichnis existiert bereits. Überschreiben?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                _view.SetArchivierenStatus(KeymarkCsvHelper.CsvFolder, KeymarkCsvHelper.ArchiveTodayFolder, "Lösche Zielverzeichnis...", false);
                // Deletes synchronously on the UI thread. The status call before it runs
                // Application.DoEvents, so its text is painted before the delete starts.
                Directory.Delete(KeymarkCsvHelper.ArchiveTodayFolder, true);
            }

            // Creates the target before the timer starts, because the first tick fires at once
            // with due time 0.
            Directory.CreateDirectory(KeymarkCsvHelper.ArchiveTodayFolder);

            // Polls the copy progress every second from a pool thread, so SetArchivierenStatus
            // marshals itself onto the UI thread. The timer runs until the copy worker disposes
            // it.
            _timer = new System.Threading.Timer(state => ArchivierenProgress(), null, 0, 1000); 

            var copyWorker = new BackgroundWorker();
            copyWorker.DoWork += (sender, e) =>
            {
                try
                {
                    FileHelper.CopyDirectory(KeymarkCsvHelper.CsvFolder, KeymarkCsvHelper.ArchiveTodayFolder, true);
                }
                finally
                {
                    // Stops the timer whether the copy succeeded or threw. The lock waits for a
                    // tick under way, so no tick reports after ArchivierenCompleted.
                    lock (_timerLock)
                    {
                        _timer.Dispose();
                        _timer = null;
                    }
                }
            };
            // Raised on the thread that ran RunWorkerAsync, here the UI thread of the click;
            // e.Error carries any exception from the copy.
            copyWorker.RunWorkerCompleted += (sender, e) =>
            {
                ArchivierenCompleted(e.Error);
            };
            copyWorker.WorkerReportsProgress = false;
            copyWorker.RunWorkerAsync();
        }

        private void ArchivierenCompleted(Exception error)
        {
            // Runs whether the copy succeeded or threw; a copy error is shown instead of the
            // success text.
            _view.SetArchivierenStatus(KeymarkCsvHelper.CsvFolder, KeymarkCsvHelper.ArchiveTodayFolder, error == null ? "Archivierung abgeschlossen." : "Fehler aufgetreten: " + error.Message, true);
        }

        /// <summary>
        /// Compares top-level folders in target and source, one per manufacturer after a scan. For
        /// example, it shows 3/10 once three of ten manufacturer folders exist in the archive.
        /// </summary>
        private void ArchivierenProgress()
        {
            // Under the lock, so the copy worker stops the timer only between two ticks; a tick
            // after that finds no timer.
            lock (_timerLock)
            {
                if (_timer == null) return;
                try
                {
                    int sourceCount = Directory.EnumerateDirectories(KeymarkCsvHelper.CsvFolder).Count();
                    int targetCount = Directory.EnumerateDirectories(KeymarkCsvHelper.ArchiveTodayFolder).Count();
                    _view.SetArchivierenStatus(KeymarkCsvHelper.CsvFolder, KeymarkCsvHelper.ArchiveTodayFolder, $"{targetCount}/{sourceCount}", false);
                }
                catch // Verzeichnis wird evtl. gerade angelegt 
                { }
            }
        }

        #endregion


        #region Methoden - Scan

        /// <summary>
        /// Starts ScanCsvFiles on _worker; results reach the view only through progress reports.
        /// </summary>
        internal void ScanCsvFilesRequest()
        {
            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// Every ReportProgress call in ScanCsvFiles passes a (string, string, bool) tuple, so the
        /// cast holds. The bool becomes enableUI, which is true only in the final report.
        /// </summary>
        private void ScanCsvFilesProgressChanged(ProgressChangedEventArgs e)
        {
            (string hersteller, string typ, bool enableUI) = (ValueTuple<string, string, bool>)e.UserState;

            _view.SetScanStatus(hersteller, typ, enableUI);
        }

        /// <summary>
        /// Only sets CancellationPending. ScanCsvFiles checks it before each manufacturer and each
        /// model row, so the current download finishes first and the log is still written.
        /// </summary>
        internal void CancelScanCsvFilesRequest()
        {
            _worker.CancelAsync();
        }



        /// <summary>
        /// Runs on the worker thread. Without the keep option the CSV folder is deleted and
        /// rebuilt, so every model is downloaded again. With it, a model whose CSV file already
        /// exists is skipped after its pages are loaded. Errors per model go into sb and end up in
        /// scan_logfile.txt.
        /// </summary>
        private void ScanCsvFiles()
        {
            // Read once at the start; the folder setup, the skip test and the log header all use
            // this value.
            bool keepExistingFiles = _view.ExistierendeDateienBehalten;
            // Collects one line per failure; the header lines are inserted in front at the end.
            StringBuilder sb = new StringBuilder();

            if (!keepExistingFiles)
            {
                if (Directory.Exists(KeymarkCsvHelper.CsvFolder))
                {
                    _worker.ReportProgress(0, (("Lösche Zielverzeichnis...", string.Empty, false)));
                    Directory.Delete(KeymarkCsvHelper.CsvFolder, true);
                }
                Directory.CreateDirectory(KeymarkCsvHelper.CsvFolder);
            }
            else
            {
                if (!Directory.Exists(KeymarkCsvHelper.CsvFolder))
                {
                    Directory.CreateDirectory(KeymarkCsvHelper.CsvFolder);
                }
            }

            // One HtmlWeb and one WebClient serve every request of the scan; the client is
            // disposed when the method returns.
            HtmlWeb web = new HtmlAgilityPack.HtmlWeb();
            using WebClient client = new System.Net.WebClient();

            var manufacturer_doc = web.Load(KEYMARK_BASE_URL + "/?type=109126");
            var manufacturer_nodes = manufacturer_doc.DocumentNode.SelectNodes("//td");

            int i = 0;
            // A null result from SelectNodes (no cells found) throws here outside any try, which
            // ends the worker and shows the error.
            foreach (HtmlNode manufacturer_node in manufacturer_nodes)
            {
                // Incremented before the cancellation check, so the counter in the text starts at
                // 1.
                i++;
                if (_worker.CancellationPending)
                {
                    break;
                }

                // The cleaned name becomes the folder name and appears in log lines; the progress
                // text shows the raw trimmed text.
                string manufacturer_name = FileHelper.ReplaceInvalidCharacters(manufacturer_node.InnerText.Trim());
                string manufacturer_path = Path.Combine(KeymarkCsvHelper.CsvFolder, manufacturer_name);
                if (!Directory.Exists(manufacturer_path))
                {
                    Directory.CreateDirectory(manufacturer_path);
                }

                string hersteller = $"Hersteller {i}/{manufacturer_nodes.Count}: {manufacturer_node.InnerText.Trim()}";
                _worker.ReportProgress(0, (hersteller, string.Empty, false));

                StringBuilder sbInfo = new StringBuilder();
                sbInfo.AppendLine(manufacturer_node.InnerText.Trim());
                sbInfo.AppendLine($"{DateTime.Now:O}");
                // Rewritten on every scan, even when CSV files are kept, so it holds the latest
                // scan time in round-trip (O) format.
                File.WriteAllText(Path.Combine(manufacturer_path, "Hersteller.txt"), sbInfo.ToString(), Encoding.UTF8);

                try
                {
                    // The first child of the cell must carry the href. If it does not, the
                    // exception lands in the outer catch below, which logs this manufacturer and
                    // goes on with the next.
                    string manufacturer_url = KEYMARK_BASE_URL + manufacturer_node.ChildNodes[0].Attributes["href"].DeEntitizeValue;
                    var type_doc = web.Load(manufacturer_url);
                    // A null result here also throws inside the outer try, so the manufacturer is
                    // logged and skipped.
                    var type_nodes = type_doc.DocumentNode.SelectNodes("//tr");

                    int j = 0;

                    foreach (HtmlNode type_node in type_nodes)
                    {
                        // j counts every row, including skipped ones, so with one header row the
                        // first model shows as Typ 2/N.
                        j++;
                        if (_worker.CancellationPending)
                        {
                            break;
                        }

                        // Rows with no cell, or with no link in their first cell (such as header
                        // rows), are skipped without a log line.
                        var child0 = type_node.SelectSingleNode("td");
                        if (child0 == null) continue;

                        var link = child0.SelectSingleNode("a");
                        if (link == null) continue;

                        string typ = $"Typ {j}/{type_nodes.Count}: {link.InnerText.Trim()}";
                        _worker.ReportProgress(0, (hersteller, typ, false));

                        string type_name = FileHelper.ReplaceInvalidCharacters(link.InnerText.Trim());

                        try
                        {
                            string type_url = KEYMARK_BASE_URL + link.Attributes["href"].DeEntitizeValue;
                            // The model page is loaded before the keep test, and its info fields
                            // are read from it after a successful download.
                            var type_doc2 = web.Load(type_url);

                            // Nav Bar Links
                            var link_exp = type_doc2.DocumentNode.SelectNodes("//a").First(n => n.InnerText.StartsWith("Export"));
                            // First throws if no link text starts with Export or Download. The
                            // inner catch below then logs the model and moves on to the next one.
                            var exp_doc = web.Load(KEYMARK_BASE_URL + link_exp.Attributes["href"].DeEntitizeValue);
                            var link_csv = exp_doc.DocumentNode.SelectNodes("//a").First(n => n.InnerText.StartsWith("Download"));
                            string csv_path = Path.Combine(manufacturer_path, $"{type_name}.csv");

                            // Without the keep option the folder was emptied, so this is always
                            // true; with it, only missing files are fetched.
                            if (!File.Exists(csv_path) || !keepExistingFiles)
                            {
                                bool success = false;
                                // Allows at most five attempts: retriesCount runs from 1 to 5, and
                                // after the fifth failure it is 6 and the loop ends. An empty
                                // response counts as a failure but is not logged. An exception is
                                // logged on each attempt, so five exceptions give five lines plus
                                // the final download-failed line.
                                int retriesCount = 1;

                                while (!success && (retriesCount <= 5))
                                {
                                    try
                                    {
                                        string csv_url = KEYMARK_BASE_URL + link_csv.Attributes["href"].DeEntitizeValue;
                                        byte[] data = client.DownloadData(csv_url);
                                        if (Encoding.UTF8.GetString(data) != string.Empty)
                                        {
                                            success = true;
                                            File.WriteAllBytes(csv_path, data);
                                            // Holds the worker 100 ms after each saved file before
                                            // the next request.
                                            Thread.Sleep(100);
                                            break;
                                        }
                                        else
                                        {
                                            ++retriesCount;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        sb.AppendLine(manufacturer_name + ": " + type_name + " (" + ex.Message + ")");
                                        ++retriesCount;
                                    }
                                }

                                if (!success)
                                {
                                    sb.AppendLine(manufacturer_name + ": " + type_name + " (download failed)");
                                    // continue skips the info rows. No file was written, so with
                                    // the keep option a later scan tries this model again.
                                    continue;
                                }

                                // Each lookup throws if its label is missing. That sends the model
                                // to the inner catch after the CSV is already saved, so the file
                                // stays without info rows and the model is logged.
                                string str_type = ReadInfoText(type_doc2, "Heat Pump Type");
                                string str_refi = ReadInfoText(type_doc2, "Refrigerant");
                                string str_refim = ReadInfoText(type_doc2, "Mass of Refrigerant");
                                string str_subt = ReadInfoText(type_doc2, "Subtype title");

                                // Appends four rows of eight quoted fields: an empty first field,
                                // the ves_ key, the page value, then five zeros.
                                using (StreamWriter csvwriter = File.AppendText(csv_path))
                                {
                                    csvwriter.WriteLine("\"\",\"ves_type\",\"" + str_type + "\",\"0\",\"0\",\"0\",\"0\",\"0\"");
                                    csvwriter.WriteLine("\"\",\"ves_refrigerant\",\"" + str_refi + "\",\"0\",\"0\",\"0\",\"0\",\"0\"");
                                    csvwriter.WriteLine("\"\",\"ves_refrigerant_mass\",\"" + str_refim + "\",\"0\",\"0\",\"0\",\"0\",\"0\"");
                                    csvwriter.WriteLine("\"\",\"ves_subtype_title\",\"" + str_subt + "\",\"0\",\"0\",\"0\",\"0\",\"0\"");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            sb.AppendLine(manufacturer_name + ": " + type_name + " (" + ex.Message + ")");
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Reports the error text in place of the manufacturer line; the loop goes on
                    // with the next manufacturer.
                    sb.AppendLine(manufacturer_name + " (" + ex.Message);
                    _worker.ReportProgress(0, ("Fehler aufgetreten: " + ex.Message, string.Empty, false));
                }
            }

            // The log sits in the CSV folder next to the manufacturer folders and is overwritten
            // by each scan.
            string logFileName = Path.Combine(KeymarkCsvHelper.CsvFolder, "scan_logfile.txt");
            // Each Insert at 0 goes in front of the previous one, so the log starts with
            // "Abgebrochen" if cancelled, then the keep flag, then the date. The date line ends
            // with a line break, so the first error starts on its own line.
            sb.Insert(0, "Datum: " + DateTime.Now.ToLongDateString() + System.Environment.NewLine);
            sb.Insert(0, "Keep existing files = " + keepExistingFiles + System.Environment.NewLine);
            // A cancelled scan breaks out of both loops and CancellationPending stays set, so it
            // marks both the log and the final status.
            if (_worker.CancellationPending)
            {
                sb.Insert(0, "Abgebrochen" + System.Environment.NewLine);
            }

            File.WriteAllText(logFileName, sb.ToString());

            if (_worker.CancellationPending)
            {
                // The final report passes enableUI as true, which enables the scan and archive
                // buttons and disables cancel.
                _worker.ReportProgress(0, ("Scan abgebrochen.", $"Logdatei: {logFileName}", true));
            }
            else
            {
                _worker.ReportProgress(0, ("Scan abgeschlossen.", $"Logdatei: {logFileName}", true));
            }
        }

        /// <summary>
        /// Finds the first span, in document order, whose text contains key. It climbs two parents
        /// to the field's container and returns its info-data div text, trimmed and with
        /// Environment.NewLine removed. A missing span or div throws a NullReferenceException to
        /// the caller.
        /// </summary>
        private string ReadInfoText(HtmlAgilityPack.HtmlDocument type_doc, string key)
        {
            return type_doc.DocumentNode.SelectSingleNode("//span[contains(text(),'" + key + "')]").ParentNode.ParentNode.SelectSingleNode("div[contains(@class, 'info-data')]").InnerText.Trim()
                .Replace(System.Environment.NewLine, string.Empty);
        }

        #endregion
    }
}
