using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The forms under test share Mono's one WinForms message loop: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("QuareTix.GeoTSol.Wartung.Tests.KeymarkCsvZuletzt", "QuareTix.GeoTSol.Wartung.Tests")]

namespace QuareTix.GeoTSol.Wartung.Tests
{
    /// <summary>
    /// Under Mono the test host's first web request resets the configuration, after which the test
    /// assembly's config file is no longer read: the tests that download run after those that read it.
    /// </summary>
    public class KeymarkCsvZuletzt : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
            => testCollections.OrderBy(c => c.DisplayName.Contains(nameof(KeymarkCsvTests)));
    }
}
