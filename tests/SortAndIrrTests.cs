/*
 * Unit checks on the library's combination sorting, duplicate removal, inverter-name lookup and
 * irradiation table. Each builds a small input by hand and asserts the order or the single value
 * that comes back, with values past int.MaxValue and past 2^32 in the sorts.
 */
using System;
using System.Linq;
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
            // 3000000050 exceeds int.MaxValue, so it sorts first only if values are compared as
            // unsigned 64-bit numbers.
            sc.Add(7, 0, 0, 1, 3000000050);
            sc.CreateSortedArray();
            SortEntry[] se;
            // GetArray is read after CreateSortedArray, which does the ordering.
            sc.GetArray(out se);
            Assert.Equal(new ulong[] { 3000000050, 900, 300, 50 }, se.Select(e => e.ulValue));
            // The 900 entry was added with first argument 3, which ends up in uiInv1.
            Assert.Equal(3u, se[1].uiInv1);
        }

        [Fact]
        public void FinalEntriesSortByValueAndLoseOnlyTheirDuplicates()
        {
            // Triples X, Y, Z of one value, listed X Y Z Y X, and one of a value 2^32 higher.
            Func<uint, ulong, CombinationsOf3InverterWithoutNames> triple = (uiInv, ulValue) => new CombinationsOf3InverterWithoutNames
            {
                uiNumInverter1 = uiInv, uiNumModulesPerString1 = 10, uiNumStrings1 = 2,
                uiNumInverter2 = 1, uiNumModulesPerString2 = 12, uiNumStrings2 = 1,
                uiNumInverter3 = 1, uiNumModulesPerString3 = 8, uiNumStrings3 = 1,
                ulCombinationValue = ulValue
            };
            var sfe = new SortFinalEntries();
            sfe.SetData(new CombinationsOf1InverterWithoutNames[0], new CombinationsOf2InverterWithoutNames[0],
                new[] { triple(1, 500), triple(2, 500), triple(3, 500), triple(2, 500), triple(1, 500), triple(4, 4294967796) });
            sfe.CreateSortedArray();
            // Duplicates are removed after sorting, when equal entries stand next to each other.
            sfe.RemoveDuplicates();
            SortFinalEntry[] fe;
            sfe.GetArray(out fe);
            Assert.Equal(4u, fe[0].uiNumInverter1);
            // Only the ids are compared, sorted, since the order among equal values is not
            // asserted; exactly three remain, so each repeated triple is dropped once.
            Assert.Equal(new uint[] { 1, 2, 3 }, fe.Skip(1).Select(e => e.uiNumInverter1).OrderBy(u => u));
        }

        [Fact]
        public void InverterNamedWithItsPowerInBracketsIsFound()
        {
            var p = DataTests.Load<WRParam>("param.xml");
            Assert.Equal("Torvavel IG 400", new Inverter(p, "Torvavel IG 400(4000 W)", 0, false).WRName);
            // The name resolves with or without a space before the bracketed power.
            Assert.Equal("Torvavel IG 400", new Inverter(p, "Torvavel IG 400 (4000 W)", 0, false).WRName);
        }

        [Fact]
        public void IrrValueIsFullAtSouthThirtyDegreesAndZeroOutsideTheTable()
        {
            // Arguments 0 and 30 give 100; a second argument of 91 or a first of -181, just past
            // 90 and -180, gives 0.
            Assert.Equal(100u, IrrTables.GetIrrValue(0, 30));
            Assert.Equal(0u, IrrTables.GetIrrValue(0, 91));
            Assert.Equal(0u, IrrTables.GetIrrValue(-181, 30));
        }
    }
}
