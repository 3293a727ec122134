using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    public class Layout2Tests
    {
        // ComponentResourceManager(typeof(X)) looks for "KonfiguratorOberflaeche.X.resources"; a
        // control whose "<name>.Location" is missing there stays at 0,0. Column headers and the
        // print preview dialogs have no place on the form.
        [Fact]
        public void EveryControlOfThePart2FormsHasItsPlace()
        {
            var dir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "src", "KonfiguratorOberflaeche")))
                dir = dir.Parent;
            foreach (var cls in new[] { "KabelBer", "ModOverview", "UebersichtsDruck", "InverterInfo", "AddChModule", "LocationDB" })
            {
                var set = new ResourceManager("KonfiguratorOberflaeche." + cls, typeof(MyControls.MyButton).Assembly)
                    .GetResourceSet(CultureInfo.InvariantCulture, true, false);
                Assert.IsType<Size>(set.GetObject("$this.ClientSize"));
                var text = File.ReadAllText(Path.Combine(dir.FullName, "src", "KonfiguratorOberflaeche", cls + ".cs"));
                Assert.Empty(Regex.Matches(text, @"ApplyResources\(this\.(\w+),").Cast<Match>().Select(m => m.Groups[1].Value)
                    .Where(n => !Regex.IsMatch(n, "^(columnHeader|printPreviewDialog)") && !(set.GetObject(n + ".Location") is Point))
                    .Select(n => cls + "." + n));
            }
        }
    }
}
