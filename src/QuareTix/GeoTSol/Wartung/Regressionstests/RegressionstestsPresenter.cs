using System;

namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    class RegressionstestsPresenter
    {
        private readonly IRegressionstestsView _view;

        public RegressionstestsPresenter(IRegressionstestsView view)
        {
            _view = view;
        }

        internal void ViewOpenRequest() => throw new NotImplementedException();
    }
}
