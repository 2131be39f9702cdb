using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.GeoTSol.Wartung.Properties;

namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    /// <summary>
    /// Compares each file of the Regressionstests folder's verified-results subfolder with the
    /// current file of the same name in its results subfolder.
    /// </summary>
    class RegressionstestsPresenter
    {
        private readonly IRegressionstestsView _view;

        public RegressionstestsPresenter(IRegressionstestsView view)
        {
            _view = view;
        }

        #region View-Requests

        /// <summary>
        /// One WpaResults per verified file, each loaded and compared, in WpaResults' order.
        /// </summary>
        internal void ViewOpenRequest()
        {
            string folder = Settings.Default.RegressionstestsFolder;
            string comparisonFolder = Path.Combine(folder, "results");

            try
            {
                var ergebnisse = Directory.GetFiles(Path.Combine(folder, "verified-results"))
                    .Select(file => new WpaResults(file, comparisonFolder))
                    .ToList();
                ergebnisse.ForEach(ergebnis => ergebnis.LoadResults());
                ergebnisse.Sort();

                _view.Ergebnisse = ergebnisse;
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message, "Regressionstests", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
