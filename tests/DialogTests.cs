/*
 * Drives the program's dialogs in-process under WinForms. Each test shows a dialog, fills its
 * controls and clicks buttons through PerformClick, then checks what the dialog wrote to a
 * temporary file or left in its public fields. While answers modal dialogs and message boxes with
 * a timer that ticks inside their message loops, and nested dialogs are handled by nesting While
 * calls. Forms a test shows are kept and disposed along with the test instance. A second class
 * starts Form1 itself on a fresh data folder and opens the dialogs the main window reaches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            // The variable is set only when absent, so a value the environment already provides is
            // kept.
            if (Environment.GetEnvironmentVariable("ALLUSERSPROFILE") == null)
                Environment.SetEnvironmentVariable("ALLUSERSPROFILE", Path.GetTempPath());
        }

        /// <summary>
        /// Looks up a localized message through the program's resource manager and culture, so
        /// assertions compare against the text a message box actually shows.
        /// </summary>
        static string Key(string key)
        {
            return StaticMethods.rm.GetString(key, StaticMethods.culture);
        }

        static string TempFile()
        {
            // A fresh name on each call keeps the tests from reading each other's files.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        // Runs act; message boxes and dialogs it opens are answered: a dialog gets handle(form),
        // a message box has its text recorded and is closed.
        internal static List<string> While(Action act, Action<Form> handle = null)
        {
            // Each recorded text is returned in the order the message boxes appeared.
            var texts = new List<string>();
            // Forms open before act are recorded, so only the ones act opens get answered.
            var seen = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks on the UI thread, so it runs every 50 ms inside the modal
            // loop of whatever dialog act has opened.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form that is not yet visible is skipped without being recorded, so a later
                    // tick handles it once it is shown.
                    if (seen.Contains(o) || !o.Visible) continue;
                    seen.Add(o);
                    // Mono shows a message box as a form of this type and keeps its text in the
                    // private msgbox_text field, which is read through reflection.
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
                act();
            }
            finally
            {
                // The timer is stopped even when act throws, so it cannot go on answering forms
                // opened by later code.
                t.Stop();
            }
            return texts;
        }

        internal static List<string> Click(Form f, string button, Action<Form> handle = null)
        {
            // Find searches nested controls too. The first match is clicked, and a missing button
            // throws.
            return While(((Button)f.Controls.Find(button, true)[0]).PerformClick, handle);
        }

        /// <summary>
        /// The form is shown without blocking and recorded so that Dispose releases it after the
        /// test.
        /// </summary>
        T Shown<T>(T f) where T : Form
        {
            f.Show();
            shown.Add(f);
            return f;
        }

        readonly List<Form> shown = new List<Form>();

        /// <summary>
        /// Disposes every form the test showed through Shown, including those that are already
        /// closed.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in shown) f.Dispose();
        }

        // Filled as a user leaves the fields: each coefficient with its converted twin, which
        // Mono validates again when the dialog closes.
        static void FillModule(AddChModule a, string name)
        {
            // The pairs agree: TCVC is TCPc applied to the open-circuit voltage, 45 × -0.3 % =
            // -0.135.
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
            // OK writes to this temporary path. The last two arguments preselect the manufacturer
            // and module.
            var mb = Shown(new ModuleBearbeiten(DataTests.Load<KonfiguratorPC>("data.xml"), path, "Hersteller A", "A-72P 320"));
            // The AddChModule dialog is filled and its OK handler called directly while the click
            // on NewModule is still running.
            Click(mb, "NewModule", a => { FillModule((AddChModule)a, "Test 1"); ((AddChModule)a).buttonOK_Click(null, null); });
            Click(mb, "buttonOK");
            var back = new KonfiguratorPC();
            back.ReadXml(path);
            // A user module is stored with its name wrapped in asterisks.
            var row = back.Modul.FindByHerstellerIdModulId("Hersteller A", "*Test 1*");
            // The new row comes back marked as user defined and, from TL index 0 in FillModule, as
            // TL-compatible.
            Assert.True(row.UserDef && row.TL_compatible);
            Assert.Equal("*Test 1*", mb.strModulename);
            Assert.Equal(DialogResult.OK, mb.DialogResult);
        }

        [Fact]
        public void BuiltInModulesAreLockedAndUserModulesCanBeDeleted()
        {
            var d = DataTests.Load<KonfiguratorPC>("data.xml");
            // A user-defined module is added beside the built-in one so that deleting can be tried
            // on it.
            d.Modul.AddModulRow(d.Hersteller.FindByHerstellerId("Hersteller A"), "*Mine*", 45, 9, 37, 8, -0.3f, 0, true, 0, 0, -0.4f, false);
            string path = TempFile();
            var mb = Shown(new ModuleBearbeiten(d, path, "Hersteller A", "A-72P 320"));
            // While the built-in module is preselected, deleting is not offered.
            Assert.False(mb.Controls.Find("DelModule", true)[0].Enabled);
            ((ComboBox)mb.Controls.Find("Modul", true)[0]).Text = "*Mine*";
            // Selecting the user module by its text enables DelModule. Both the delete and the OK
            // must reach the written file.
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
                // An empty name leaves a field blank. The inner Click collects the message box
                // from the refused OK, and the dialog is then closed by hand.
                FillModule((AddChModule)a, "");
                msgs.AddRange(Click(a, "buttonOK"));
                a.Close();
            });
            Assert.Equal(new[] { Key("ErrorNotFull") }, msgs);
            // An empty name would be stored as "**", and the module list must not contain it.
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
            // The city is stored wrapped in asterisks under the country that the location dialog
            // shows.
            var row = back.WetterDB.FindByLandIdOrtName(ldb.strCountry, "*Testort*");
            Assert.Equal(new[] { -12, 68 }, new[] { row.MinTemp, row.MaxTemp });
            Assert.True(row.UserDef);

            // A country whose smallest city is user defined and stored between built-in ones shows
            // that city unlocked.
            var data = DataTests.Load<KonfiguratorPC>("data.xml");
            var land = data.Land.AddLandRow("Testland");
            data.WetterDB.AddWetterDBRow(land, "Zeta", -20, 70, false);
            data.WetterDB.AddWetterDBRow(land, "Alpha", -20, 70, true);
            data.WetterDB.AddWetterDBRow(land, "Beta", -20, 70, false);
            ldb = Shown(new LocationDB(data, TempFile()));
            ldb.Controls.Find("Land", true)[0].Text = "Testland";
            Assert.Equal("Alpha", ldb.Stadt.Text);
            Assert.True(ldb.Controls.Find("DelLocation", true)[0].Enabled);
        }

        [Fact]
        public void NewLocationRefusesMissingOrNonNumericTemperatures()
        {
            var nl = Shown(new NewLocation("Germany"));
            nl.stadt.Text = "Testort";
            nl.maxTemp.Text = "70";
            // minTemp is still empty, so the first OK reports a missing field. A non-numeric value
            // then gives the input error instead.
            Assert.Equal(new[] { Key("ErrorNotFull") }, Click(nl, "buttonOK"));
            nl.minTemp.Text = "kalt";
            Assert.Equal(new[] { Key("ErrorEingabefehler") }, Click(nl, "buttonOK"));
            // After both refusals the dialog stays open and reports no success.
            Assert.False(nl.bIsOk);
            Assert.True(nl.Visible);
        }

        [Fact]
        public void InternetSettingsWritesTheProxyToSettingsXml()
        {
            string path = TempFile();
            var dlg = Shown(new InternetSettings(path));
            ((CheckBox)dlg.Controls.Find("cbUseProxy", true)[0]).Checked = true;
            // The proxy is stored only once the checkbox is set, and the server and port are kept
            // as separate columns.
            dlg.Controls.Find("tbProxyServer", true)[0].Text = "proxy.example";
            dlg.Controls.Find("tbProxyPort", true)[0].Text = "3128";
            Click(dlg, "buttonOK");
            var s = new Settings();
            s.ReadXml(path, System.Data.XmlReadMode.ReadSchema);
            Assert.True(s.Internetsettings[0].UseProxy);
            // Server and port are joined here so that one comparison covers both.
            Assert.Equal("proxy.example:3128", s.Internetsettings[0].ProxyServer + ":" + s.Internetsettings[0].ProxyPort);
        }

        [Fact]
        public void NetworkAuthHandsOnTheCredentialsOnlyOnOk()
        {
            var na = Shown(new NetworkAuth());
            na.Controls.Find("tbUserName", true)[0].Text = "user";
            na.Controls.Find("tbPassword", true)[0].Text = "pw";
            Click(na, "buttonOK");
            // bOk and the two strings are what the caller reads after the dialog closes.
            Assert.True(na.bOk);
            Assert.Equal("user/pw", na.strUserName + "/" + na.strPassword);
        }

        [Fact]
        public void ClosingAboutLetsInfoOpenAgain()
        {
            // The flag is set first, so only closing About can have cleared it.
            Form1.bInfoActive = true;
            var about = Shown(new About());
            Click(about, "buttonOK");
            Assert.False(Form1.bInfoActive);
        }
    }

    /// <summary>
    /// The dialogs the main window opens, on the shipped data as Form1 joins the parts.
    /// </summary>
    public class DialogsInTheProgramTests : IDisposable
    {
        /// <summary>
        /// Created inside the constructor's While call so that the disclaimer it opens can be
        /// answered.
        /// </summary>
        Form1 form;
        readonly AnlageDim ad;

        public DialogsInTheProgramTests()
        {
            // Each test gets its own empty folder as ALLUSERSPROFILE and XDG_DATA_HOME, so files
            // the program writes there are not seen by the next test.
            string dir = Path.Combine(Path.GetTempPath(), "dialogtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            // Form1's constructor opens a Disclaimer modally. The handler ticks both boxes and
            // sets DialogResult, which closes a modal form.
            DialogTests.While(() => form = new Form1(), f =>
            {
                ((Disclaimer)f).SetCheckBoxes(true, true);
                f.DialogResult = DialogResult.OK;
            });
            form.Show();
            // Lets the messages queued by Show run before the controls are read.
            Application.DoEvents();
            // Single fails unless the main window holds exactly one AnlageDim.
            ad = form.Controls.OfType<AnlageDim>().Single();
        }

        public void Dispose()
        {
            form.Dispose();
            GC.Collect(); // as ProgramFixture.Dispose does
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Pumps messages for up to 60 seconds so that work finishing through the message loop can
        /// complete, then fails if the condition is still false.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
            Assert.True(done());
        }

        static MyControls.MultilineButton[] Rows(Form f, string list)
        {
            // Only visible buttons count, so hidden leftovers in a list are ignored.
            return f.Controls.Find(list, true)[0].Controls.OfType<MyControls.MultilineButton>().Where(b => b.Visible).ToArray();
        }

        [Fact]
        public void BdewWithCosPhi09RaisesTheDimensioningOfTheSingleInverterMatrix()
        {
            // The same layout (its PV power) before and after.
            Func<string, MyControls.MyButton> cell = power => ad.singelInvPanel1.singleInverterMatrixControl1.Controls.OfType<MyControls.MyButton>()
                .First(b => b.Visible && (power == null || b.strTextPower == power));
            // The first visible cell's power text names the layout, and later lookups find that
            // same layout by its text.
            string layout = cell(null).strTextPower;
            // The relative dimensioning reads like "95%", and the percent sign is cut off before
            // parsing.
            int before = int.Parse(cell(layout).strTextDimRel.TrimEnd('%'));
            // OnClick is protected, so reflection calls it to open the guidelines dialog. The
            // handler picks BDEW and confirms.
            DialogTests.While(() => ad.modCalc1.lblGuidelines.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(ad.modCalc1.lblGuidelines, new object[] { EventArgs.Empty }), f =>
            {
                ((RadioButton)f.Controls.Find("rbBdew", true)[0]).Checked = true;
                DialogTests.Click(f, "buttonOK");
            });
            // cos φ is set after the guideline change, and UpdateSingleInverter recomputes the
            // matrix under BDEW.
            ad.modCalc1.cosPhi.Value = 0.90m;
            ad.UpdateSingleInverter();
            Assert.IsType<BdewGuideline>(ad.ActiveGuideline);
            // The dimensioning should grow by 1/0.9, within one point for rounding. For example,
            // 90% before gives 100% after, accepted from 99 to 101.
            Assert.InRange(int.Parse(cell(layout).strTextDimRel.TrimEnd('%')), before / 0.9 - 1, before / 0.9 + 1);
        }

        [Fact]
        public void ProposalChosenInProfessionalFormBecomesTheConfiguration()
        {
            // Every inverter in the list is ticked and the module count set, so the professional
            // calculation has all of them to work on.
            form.OnModCalc();
            foreach (ListViewItem item in ad.modCalc1.GRInvListView.Items)
                item.Checked = true;
            ad.modCalc1.NumModules.Text = "30";
            string chosen = null;
            DialogTests.While(ad.ShowProfForm, f =>
            {
                // The lists fill while messages are pumped, so each list is waited for before its
                // first or last entry is clicked.
                DialogTests.Click(f, "buttonCalc");
                WaitFor(() => Rows(f, "buttonList1").Length > 0);
                Rows(f, "buttonList1")[0].PerformClick();
                WaitFor(() => Rows(f, "buttonList2").Length > 0);
                MyControls.MultilineButton sub = Rows(f, "buttonList2").Last();
                // The chosen entry's first line is kept to compare with the fields it fills.
                chosen = sub.Text1;
                sub.PerformClick();
            });
            WaitFor(() => ad.uiStatus == 2);
            // The entry text starts as "N x inverter: M " with the inverter count, name and module
            // count, and it contains the string count after " x ".
            Assert.StartsWith(ad.modCalc1.NumInv1.Text + " x " + ad.strPublicInvNames[0] + ": " + ad.modCalc1.NumMod1.Text + " ", chosen);
            Assert.Contains(" x " + ad.modCalc1.NumStr1.Text + " ", chosen);
        }

        [Fact]
        public void ModuleDataSheetShowsTheSelectedModule()
        {
            string shown = null;
            DialogTests.While(ad.ShowModuleData, f =>
            {
                // The first two value labels of the data sheet show the manufacturer and the
                // module.
                shown = f.Controls.Find("lblValue0", true)[0].Text + "/" + f.Controls.Find("lblValue1", true)[0].Text;
                f.Close();
            });
            Assert.Equal(ad.singelInvPanel1.ManufacturerCombo.Text + "/" + ad.singelInvPanel1.ModuleNameCombo.Text, shown);
        }
    }
}
