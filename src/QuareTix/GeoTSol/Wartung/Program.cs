/*
 * Creates the main window and its presenter, and links them before Application.Run, so the
 * window's Load event finds its presenter.
 */
using System;
using System.Windows.Forms;

namespace QuareTix.GeoTSol.Wartung
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var view = new MainView();
            var presenter = new MainPresenter(view);
            view.SetPresenter(presenter);
            Application.Run(view);
        }
    }
}
