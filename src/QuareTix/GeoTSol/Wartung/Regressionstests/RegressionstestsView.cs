/*
 * Shows regression test result sets in one list and the single values of the selected set in a
 * second list. SetPresenter must run before the form loads, because the Load handler calls
 * ViewOpenRequest on the presenter. The Ergebnisse setter replaces both lists. Selecting a set
 * reads the WpaResults stored in its row's Tag and lists that set's Items with their deviation and
 * grade.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    /// <summary>
    /// Lists the result sets and the values of the selected one. The values come with the set
    /// (WpaResults.Items), so the selection is shown here without a presenter round trip.
    /// </summary>
    public partial class RegressionstestsView : Form, IRegressionstestsView
    {
        private RegressionstestsPresenter _presenter;

        public RegressionstestsView()
        {
            InitializeComponent();
        }

        internal void SetPresenter(RegressionstestsPresenter presenter)
        {
            _presenter = presenter;
        }

        #region IRegressionstestsView

        /// <summary>
        /// Numbers of an invalid set stay empty: they were not (fully) read.
        /// </summary>
        public List<WpaResults> Ergebnisse
        {
            set
            {
                // The value list is emptied here because its rows belong to a set of the list
                // being replaced.
                LST_Items.Items.Clear();
                LST_Ergebnisse.BeginUpdate();
                LST_Ergebnisse.Items.Clear();
                foreach (WpaResults ergebnis in value)
                {
                    // The Tag holds the set itself, which the selection handler casts back to
                    // WpaResults to read its Items.
                    LST_Ergebnisse.Items.Add(new ListViewItem(new[]
                    {
                        ergebnis.LongName,
                        ergebnis.Status.ToString(),
                        ergebnis.BilanzfehlerStatus.ToString(),
                        ergebnis.Valid ? Prozent(ergebnis.BiggestRelativeError) : string.Empty,
                        ergebnis.Valid ? ergebnis.Simulationsdauer.ToString() : string.Empty,
                        ergebnis.ErrorMessage
                    }) { Tag = ergebnis });
                }
                LST_Ergebnisse.EndUpdate();
            }
        }

        #endregion

        #region Ui-Event Methoden

        private void RegressionstestsView_Load(object sender, EventArgs e)
        {
            _presenter.ViewOpenRequest();
        }

        private void LST_Ergebnisse_SelectedIndexChanged(object sender, EventArgs e)
        {
            LST_Items.BeginUpdate();
            LST_Items.Items.Clear();
            // With no row selected, for example right after a deselection, the value list stays
            // empty.
            if (LST_Ergebnisse.SelectedItems.Count > 0)
            {
                foreach (Result item in ((WpaResults)LST_Ergebnisse.SelectedItems[0].Tag).Items)
                {
                    (double abweichung, bool div0) = item.Abweichung;
                    // A verified value of 0 has no relative deviation, so the row shows "-"
                    // instead of a percentage.
                    LST_Items.Items.Add(new ListViewItem(new[]
                    {
                        item.Name,
                        item.Einheit,
                        item.Verified.ToString(),
                        item.Actual.ToString(),
                        div0 ? "-" : Prozent(abweichung),
                        item.Status.ToString()
                    }));
                }
            }
            LST_Items.EndUpdate();
        }

        #endregion

        /// <summary>
        /// Turns a fraction into a percentage with two decimals in the current culture: 0.0123
        /// gives "1.23 %".
        /// </summary>
        private static string Prozent(double wert) => (wert * 100).ToString("0.00") + " %";
    }
}
