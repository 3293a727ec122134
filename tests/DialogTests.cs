using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    public class DialogTests : IDisposable
    {
        // Form1's static paths need ALLUSERSPROFILE; Mono runs its type initializer when a test
        // method that reads Form1.bInfoActive is compiled, so it is set here.
        static DialogTests()
        {
            if (Environment.GetEnvironmentVariable("ALLUSERSPROFILE") == null)
                Environment.SetEnvironmentVariable("ALLUSERSPROFILE", Path.GetTempPath());
        }

        static string Key(string key)
        {
            return StaticMethods.rm.GetString(key, StaticMethods.culture);
        }

        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        // Clicks a button of a shown form; message boxes and dialogs it opens are answered by
        // handle (a dialog of type T gets handle(form), a message box gets its text recorded and
        // is closed).
        static List<string> Click(Form f, string button, Action<Form> handle = null)
        {
            var texts = new List<string>();
            var seen = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (seen.Contains(o) || !o.Visible) continue;
                    seen.Add(o);
                    if (o.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)o.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o));
                        o.Close();
                    }
                    else if (handle != null) handle(o);
                }
            };
            t.Start();
            try
            {
                ((Button)f.Controls.Find(button, true)[0]).PerformClick();
            }
            finally
            {
                t.Stop();
            }
            return texts;
        }

        T Shown<T>(T f) where T : Form
        {
            f.Show();
            shown.Add(f);
            return f;
        }

        readonly List<Form> shown = new List<Form>();

        public void Dispose()
        {
            foreach (Form f in shown) f.Dispose();
        }

        // Filled as a user leaves the fields: each coefficient with its converted twin, which
        // Mono validates again when the dialog closes.
        static void FillModule(AddChModule a, string name)
        {
            a.ocVoltage.Text = "45";
            a.Modul.Text = name;
            a.scCurrent.Text = "9";
            a.MPP25.Text = "37";
            a.Curr25.Text = "8";
            a.TCPc.Text = "-0.3";
            a.TCVC.Text = "-0.135";
            a.Deg.Text = "0";
            a.DegMax.Text = "45";
            a.tbTempKoefPVal.Text = "-0.4";
            a.cobx_TLcompatible.SelectedIndex = 0;
        }

        [Fact]
        public void ModuleAddedInModuleBearbeitenIsInDataFdataAfterOk()
        {
            string path = TempFile();
            var mb = Shown(new ModuleBearbeiten(DataTests.Load<KonfiguratorPC>("data.xml"), path, "Hersteller A", "A-72P 320"));
            Click(mb, "NewModule", a => { FillModule((AddChModule)a, "Test 1"); ((AddChModule)a).buttonOK_Click(null, null); });
            Click(mb, "buttonOK");
            var back = new KonfiguratorPC();
            back.ReadXml(path);
            var row = back.Modul.FindByHerstellerIdModulId("Hersteller A", "*Test 1*");
            Assert.True(row.UserDef && row.TL_compatible);
            Assert.Equal("*Test 1*", mb.strModulename);
            Assert.Equal(DialogResult.OK, mb.DialogResult);
        }

        [Fact]
        public void BuiltInModulesAreLockedAndUserModulesCanBeDeleted()
        {
            var d = DataTests.Load<KonfiguratorPC>("data.xml");
            d.Modul.AddModulRow(d.Hersteller.FindByHerstellerId("Hersteller A"), "*Mine*", 45, 9, 37, 8, -0.3f, 0, true, 0, 0, -0.4f, false);
            string path = TempFile();
            var mb = Shown(new ModuleBearbeiten(d, path, "Hersteller A", "A-72P 320"));
            Assert.False(mb.Controls.Find("DelModule", true)[0].Enabled);
            ((ComboBox)mb.Controls.Find("Modul", true)[0]).Text = "*Mine*";
            Click(mb, "DelModule");
            Click(mb, "buttonOK");
            var back = new KonfiguratorPC();
            back.ReadXml(path);
            Assert.Null(back.Modul.FindByHerstellerIdModulId("Hersteller A", "*Mine*"));
            Assert.NotNull(back.Modul.FindByHerstellerIdModulId("Hersteller A", "A-72P 320"));
        }

        [Fact]
        public void ModuleWithAnEmptyFieldGivesErrorNotFullAndIsNotAdded()
        {
            var mb = Shown(new ModuleBearbeiten(DataTests.Load<KonfiguratorPC>("data.xml"), TempFile(), "Hersteller A", "A-72P 320"));
            var msgs = new List<string>();
            Click(mb, "NewModule", a =>
            {
                FillModule((AddChModule)a, "");
                msgs.AddRange(Click(a, "buttonOK"));
                a.Close();
            });
            Assert.Equal(new[] { Key("ErrorNotFull") }, msgs);
            Assert.Equal(-1, ((ComboBox)mb.Controls.Find("Modul", true)[0]).FindStringExact("**"));
        }

        [Fact]
        public void NewLocationFromLocationDbIsInDataFdataAfterOk()
        {
            string path = TempFile();
            var ldb = Shown(new LocationDB(DataTests.Load<KonfiguratorPC>("data.xml"), path));
            Click(ldb, "NewLocation", f =>
            {
                var nl = (NewLocation)f;
                nl.stadt.Text = "Testort";
                nl.minTemp.Text = "-12";
                nl.maxTemp.Text = "68";
                Click(nl, "buttonOK");
            });
            Click(ldb, "buttonOK");
            var back = new KonfiguratorPC();
            back.ReadXml(path);
            var row = back.WetterDB.FindByLandIdOrtName(ldb.strCountry, "*Testort*");
            Assert.Equal(new[] { -12, 68 }, new[] { row.MinTemp, row.MaxTemp });
            Assert.True(row.UserDef);
        }

        [Fact]
        public void NewLocationRefusesMissingOrNonNumericTemperatures()
        {
            var nl = Shown(new NewLocation("Germany"));
            nl.stadt.Text = "Testort";
            nl.maxTemp.Text = "70";
            Assert.Equal(new[] { Key("ErrorNotFull") }, Click(nl, "buttonOK"));
            nl.minTemp.Text = "kalt";
            Assert.Equal(new[] { Key("ErrorEingabefehler") }, Click(nl, "buttonOK"));
            Assert.False(nl.bIsOk);
            Assert.True(nl.Visible);
        }

        [Fact]
        public void InternetSettingsWritesTheProxyToSettingsXml()
        {
            string path = TempFile();
            var dlg = Shown(new InternetSettings(path));
            ((CheckBox)dlg.Controls.Find("cbUseProxy", true)[0]).Checked = true;
            dlg.Controls.Find("tbProxyServer", true)[0].Text = "proxy.example";
            dlg.Controls.Find("tbProxyPort", true)[0].Text = "3128";
            Click(dlg, "buttonOK");
            var s = new Settings();
            s.ReadXml(path, System.Data.XmlReadMode.ReadSchema);
            Assert.True(s.Internetsettings[0].UseProxy);
            Assert.Equal("proxy.example:3128", s.Internetsettings[0].ProxyServer + ":" + s.Internetsettings[0].ProxyPort);
        }

        [Fact]
        public void NetworkAuthHandsOnTheCredentialsOnlyOnOk()
        {
            var na = Shown(new NetworkAuth());
            na.Controls.Find("tbUserName", true)[0].Text = "user";
            na.Controls.Find("tbPassword", true)[0].Text = "pw";
            Click(na, "buttonOK");
            Assert.True(na.bOk);
            Assert.Equal("user/pw", na.strUserName + "/" + na.strPassword);
        }

        [Fact]
        public void ClosingAboutLetsInfoOpenAgain()
        {
            Form1.bInfoActive = true;
            var about = Shown(new About());
            Click(about, "buttonOK");
            Assert.False(Form1.bInfoActive);
        }
    }
}
