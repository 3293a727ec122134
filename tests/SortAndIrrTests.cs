using MyTypes;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    public class SortAndIrrTests
    {
        [Fact]
        public void SortCombinationsPutsTheHighestValueFirst()
        {
            var sc = new SortCombinations();
            sc.Add(1, 2, 0, 2, 50);
            sc.Add(3, 0, 0, 1, 900);
            sc.Add(4, 5, 6, 3, 300);
            sc.CreateSortedArray();
            SortEntry[] se;
            sc.GetArray(out se);
            Assert.Equal(new ulong[] { 900, 300, 50 }, new[] { se[0].ulValue, se[1].ulValue, se[2].ulValue });
            Assert.Equal(3u, se[0].uiInv1);
        }

        [Fact]
        public void IrrValueIsFullAtSouthThirtyDegreesAndZeroOutsideTheTable()
        {
            Assert.Equal(100u, IrrTables.GetIrrValue(0, 30));
            Assert.Equal(0u, IrrTables.GetIrrValue(0, 91));
            Assert.Equal(0u, IrrTables.GetIrrValue(-181, 30));
        }
    }
}
