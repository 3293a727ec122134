/*
 * Two xUnit checks on the Windows Forms layout. The first reads every .cs file under src, and for
 * each file that builds a ComponentResourceManager for one of the listed classes it loads that
 * class's neutral resources. It then collects each control passed to ApplyResources that has no
 * "<name>.Location" entry. The second builds a SummaryPanel and a ModCalc and measures texts with
 * TextRenderer against label sizes: inverter names with their power, the combination message and
 * the count and cable rows in eight languages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    public class LayoutTests
    {
        // ApplyResources leaves a control whose "<name>.Location" is missing at 0,0, so each name
        // these classes lay out from their .resx needs one (column headers and print preview
        // dialogs have no place on the form).
        static readonly string[] classes = { "Form1", "AnlageDim", "ModCalc", "SingleInverterMatrixControl",
            "CalcBar", "Disclaimer", "Summary", "SummaryPanel",
            "KabelBer", "ModOverview", "UebersichtsDruck", "InverterInfo", "AddChModule", "LocationDB" };

        [Fact]
        public void EveryControlLaidOutFromAResxHasItsPlace()
        {
            // Walks up from the test binary folder until a directory holding
            // src/KonfiguratorOberflaeche appears; reaching the root first makes dir null and ends
            // in a NullReferenceException.
            var dir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "src", "KonfiguratorOberflaeche")))
                dir = dir.Parent;
            var types = typeof(Form1).Assembly.GetTypes();
            var missing = new List<string>();
            foreach (var file in Directory.GetFiles(Path.Combine(dir.FullName, "src"), "*.cs", SearchOption.AllDirectories))
            {
                var text = File.ReadAllText(file);
                // Only the first ComponentResourceManager in a file is matched, and its type name
                // decides whose resources that file's ApplyResources calls are checked against;
                // files without one, or of an unlisted class, are skipped.
                var m = Regex.Match(text, @"new System\.ComponentModel\.ComponentResourceManager\(typeof\((\w+)\)\)");
                if (!m.Success || !classes.Contains(m.Groups[1].Value))
                    continue;
                // Single throws unless exactly one type of the assembly has that name; tryParents
                // false with the invariant culture reads the neutral .resx alone, so a Location
                // given only in a satellite does not count.
                var set = new ComponentResourceManager(types.Single(t => t.Name == m.Groups[1].Value))
                    .GetResourceSet(CultureInfo.InvariantCulture, true, false);
                // "ApplyResources(this.panel1," yields panel1, which is kept when the set has no
                // panel1.Location and the name is not a column header or print preview dialog, and
                // is reported as "Form1.panel1".
                missing.AddRange(Regex.Matches(text, @"ApplyResources\(this\.(\w+),").Cast<Match>()
                    .Select(a => a.Groups[1].Value)
                    .Where(n => set.GetObject(n + ".Location") == null && !Regex.IsMatch(n, "^(columnHeader|printPreviewDialog)"))
                    .Select(n => m.Groups[1].Value + "." + n));
            }
            Assert.Empty(missing);
        }

        [Fact]
        public void TheSummaryRowsAndTheSearchResultShowWhole()
        {
            SummaryPanel summary = new SummaryPanel();
            // Find with true searches all descendants, and Single throws unless exactly one
            // control has that name.
            Label name = (Label)summary.Controls.Find("labelIG", true).Single();
            foreach (WRParam.WRdsRow wr in DataTests.Load<WRParam>("param.xml").WRds)
            {
                string text = wr.WRName + " (" + wr.strNomPower + ")"; // as the inverter combo names it
                // MeasureText without a size or flags measures one unbroken line, so the whole
                // text must fit the label's width; the text is the failure message.
                Assert.True(TextRenderer.MeasureText(text, name.Font).Width <= name.Width, text);
            }
            Label found = new ModCalc().actTryMod;
            foreach (string lang in new[] { "de", "en", "fr", "it", "es", "nl", "cs", "ko" })
            {
                CultureInfo culture = new CultureInfo(lang);
                // 22 stands in a two-digit count as the argument of the format text.
                string text = string.Format(StaticMethods.rm.GetString("LabelCombDetected", culture), 22);
                // With WordBreak and the label's size the text may wrap, so only the wrapped
                // height has to fit.
                Assert.True(TextRenderer.MeasureText(text, found.Font, found.Size, TextFormatFlags.WordBreak).Height <= found.Height, text);
                // The count and cable rows of a sub-plant with a generator junction box (SetData).
                foreach (string[] row in new[] { new[] { "LabelNum", "labelGak1", "NumGak" }, new[] { "LabelTo", "labelToGak", "GakSec" } })
                {
                    Label label = (Label)summary.Controls.Find(row[1], true).Single();
                    // Each row's format text takes the junction box word from "AnschlussGAK" as
                    // its argument.
                    text = string.Format(StaticMethods.rm.GetString(row[0], culture), StaticMethods.rm.GetString("AnschlussGAK", culture));
                    Assert.True(TextRenderer.MeasureText(text, label.Font).Width <= label.Width, text);
                    // The label's right edge may touch but not pass the left edge of the value
                    // control named in row[2].
                    Assert.True(label.Right <= summary.Controls.Find(row[2], true).Single().Left, row[2]);
                }
            }
        }
    }
}
