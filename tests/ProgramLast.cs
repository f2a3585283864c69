using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Tests.ProgramLast", "Tests")]

namespace Tests
{
    /// <summary>
    /// Runs the tests of the running program last: once started, its game loop keeps polling the
    /// database until the test process ends.
    /// </summary>
    public class ProgramLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(collection => collection.DisplayName.Contains(nameof(ProgramTests)));
    }
}
