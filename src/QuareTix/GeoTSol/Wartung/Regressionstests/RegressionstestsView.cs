using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    public partial class RegressionstestsView : Form, IRegressionstestsView
    {
        private RegressionstestsPresenter _presenter;

        public RegressionstestsView()
        {
        }

        internal void SetPresenter(RegressionstestsPresenter presenter)
        {
            _presenter = presenter;
        }

        public List<WpaResults> Ergebnisse { set => throw new NotImplementedException(); }
    }
}
