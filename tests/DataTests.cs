/*
 * Loads the embedded XML files into their typed DataSets and checks that they hold what the
 * program relies on. That covers the ids and table sizes in param.xml, the inverter names behind
 * the Inverters enum, the module and weather rows in data.xml, and the single-row settings and
 * configuration files. The other test classes also take their data through Load. Two further tests
 * read param.xml twice into one instance and read a saved configuration back.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Resource names carry the root namespace as a prefix, so "param.xml" is looked up as
        /// KonfiguratorOberflaeche.param.xml in the assembly that holds WRParam. Each call opens a
        /// new stream.
        /// </summary>
        internal static Stream Res(string file)
        {
            return typeof(WRParam).Assembly.GetManifestResourceStream("KonfiguratorOberflaeche." + file);
        }

        // Loads an embedded file as the program does (ReadXml, Auto) and checks that every element
        // became a row and every cell got a value.
        internal static T Load<T>(string file) where T : DataSet, new()
        {
            var ds = new T();
            ds.ReadXml(Res(file));
            // A second stream is opened because ReadXml has already read the first one to its end.
            XElement root = XDocument.Load(Res(file)).Root;
            foreach (DataTable t in ds.Tables)
            {
                // Only direct children of the root are counted, so each table must have exactly as
                // many rows as there are top-level elements with its name. The table name is the
                // failure message.
                Assert.True(root.Elements().Count(e => e.Name.LocalName == t.TableName) == t.Rows.Count, file + ": " + t.TableName);
                // Any DBNull in a row fails the load, so every column must be given in the file
                // for every row.
                foreach (DataRow r in t.Rows)
                    Assert.DoesNotContain(r.ItemArray, v => v is DBNull);
            }
            return ds;
        }

        [Fact]
        public void EmbeddedFilesLoadWithTheRowsTheProgramNeeds()
        {
            var p = Load<WRParam>("param.xml");
            Assert.Equal(55, p.WRds.Count);
            // Row i must carry WRId i, because callers index WRds directly by an inverter id.
            for (int i = 0; i < p.WRds.Count; i++)
                Assert.Equal((uint)i, p.WRds[i].WRId);
            // Each of these mounting tables needs one row per inverter.
            foreach (string t in new[] { "EWnachgefuert", "EWfreistehend", "EWintegriert", "EWaufdach", "GAnachgefuert", "GAfreistehend", "GAintegriert", "GAaufdach" })
                Assert.Equal(p.WRds.Count, p.Tables[t].Rows.Count);
            Assert.All(new[] { p.PunktU.Count, p.abwPlus.Count, p.abwMinus.Count, p.abwPlusGelb.Count, p.abwMinusGelb.Count }, n => Assert.Equal(1, n));
            // For example, Inverters.IV_8k must sit at row (int)IV_8k and be named "Torvavel IV
            // 8k", compared without regard to case.
            foreach (Inverters inv in Enum.GetValues(typeof(Inverters)))
                Assert.Equal("Torvavel " + inv.ToString().Replace('_', ' '), p.WRds[(int)inv].WRName, StringComparer.OrdinalIgnoreCase);

            var d = Load<KonfiguratorPC>("data.xml");
            Assert.Equal(28ul, d.PrgVersion[0].Version);
            Assert.Equal(1, d.DBVersion.Count);
            var mods = d.Modul.Rows.Cast<KonfiguratorPC.ModulRow>().ToList();
            Assert.Contains(mods, m => m.TL_compatible);
            Assert.Contains(mods, m => m.Degr > 0);
            Assert.Contains(mods, m => m.ShortCircuitCurrent < 2);
            // Each of these countries needs at least one weather row linked to it.
            foreach (string land in new[] { "Germany", "Spain", "Italy" })
                Assert.NotEmpty(d.Land.FindByLandId(land).GetWetterDBRows());

            var s = Load<Settings>("settings.xml").Internetsettings;
            Assert.True(s.Count == 1 && !s[0].DiscOK && s[0].Language == "" && !s[0].UseProxy);
            Assert.Equal(1, Load<CfgInfos>("cfg.xml").WRDim.Count);
        }

        [Fact]
        public void ParamReadsRepeatedlyIntoOneInstance()
        {
            // Every KabelBer reads param.xml into the same static WRParam.
            var p = new WRParam();
            p.ReadXml(Res("param.xml"));
            p.ReadXml(Res("param.xml"));
            // ReadXml appends instead of replacing, so the 55 rows of one read become 110 after
            // two reads.
            Assert.Equal(110, p.WRds.Count);
        }

        [Fact]
        public void SavedCfgReadsBackEqual()
        {
            var cfg = Load<CfgInfos>("cfg.xml");
            // A row is added so that the Guideline table, with its decimal value, takes part in
            // the comparison.
            cfg.Guideline.AddGuidelineRow("KonfiguratorOberflaeche.VdeArN4105Guideline", true, 0.95m, true);
            string file = Path.GetTempFileName();
            using (var w = new StreamWriter(file))
                cfg.WriteXml(w, XmlWriteMode.IgnoreSchema);
            var back = new CfgInfos();
            back.ReadXml(file, XmlReadMode.ReadSchema);
            File.Delete(file);
            // All cell values of each table are compared in row order. A lost row, a reordered row
            // or a value read back as another type therefore fails.
            foreach (DataTable t in cfg.Tables)
                Assert.Equal(t.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray), back.Tables[t.TableName].Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
        }
    }
}
