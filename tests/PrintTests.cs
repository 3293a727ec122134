using System.Collections.Generic;
using System.Drawing.Printing;
using System.Reflection;
using MyTypes;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    // Mono pages only for a valid printer: needs stubs/printer.sh running.
    public class PrintTests
    {
        /// <summary>The overview sheet of a Hersteller A module in Berlin, on-roof, south 30°, set to print one family group.</summary>
        private static ModOverview SheetFor(string strModule, int iGroup)
        {
            System.Environment.SetEnvironmentVariable("ALLUSERSPROFILE", System.IO.Path.GetTempPath()); // Form1's statics
            AnlageDim.statWrParam = DataTests.Load<WRParam>("param.xml");
            AnlageDim.dsConfigurator = DataTests.Load<KonfiguratorPC>("data.xml");
            AnlageDim.statStrLand = "Germany";
            AnlageDim.statStrStandort = "Berlin";
            AnlageDim.statStrHersteller = "Hersteller A";
            AnlageDim.statStrModultyp = strModule;
            AnlageDim.statIntMountindex = 3;
            AnlageDim.statUiAbwSueden = 180;
            AnlageDim.statINeigungIndex = 30;
            var sheet = new ModOverview(new AnlageDim());
            typeof(ModOverview).GetField("iDruckTabellenGruppe", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sheet, iGroup);
            sheet.printUebersicht.PrintController = new PreviewPrintController();
            return sheet;
        }

        [Fact]
        public void OverviewSheetPrintsTwentyOneRowsAPage()
        {
            // A-60M 280: the "Serie S" family has 48 rows.
            ModOverview sheet = SheetFor("A-60M 280", 9);
            FieldInfo row = typeof(ModOverview).GetField("iDruckZeile", BindingFlags.NonPublic | BindingFlags.Instance);
            var nextRow = new List<int>();
            sheet.printUebersicht.PrintPage += (s, e) => nextRow.Add((int)row.GetValue(sheet));
            sheet.printUebersicht.Print();
            Assert.Equal(new[] { 21, 42, 0 }, nextRow); // the last page starts the next print at row 0
        }

        [Fact]
        public void OverviewSheetPrintsOnePageForAFamilyWithoutConfigurations()
        {
            // A-72P 320: the "Serie A" family (group 7) has no row.
            ModOverview sheet = SheetFor("A-72P 320", 7);
            int pages = 0;
            sheet.printUebersicht.PrintPage += (s, e) => pages++;
            sheet.printUebersicht.Print();
            Assert.Equal(1, pages);
        }
    }
}
