/*
 * Opens the main view with its presenter and checks that its database list box holds the config's
 * database entries as DatabaseConfig objects, named "Testdatenbank" and "Zweite" in that order.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    public class MainPresenterTests
    {
        [Fact]
        public void ViewOpenRequest_ListsTheDatabasesOfTheConfig()
        {
            using (var view = new MainView())
            {
                var presenter = new MainPresenter(view);
                view.SetPresenter(presenter);
                view.Show();

                var liste = (ListBox)view.Controls.Find("LST_Datenbanken", true).Single();
                var namen = liste.Items.Cast<DatabaseConfig>().Select(d => d.Name).ToArray();
                Assert.Equal(new[] { "Testdatenbank", "Zweite" }, namen);
            }
        }
    }
}
