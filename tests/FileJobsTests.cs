/*
 * Runs the program's file and database jobs end to end on top of ProgramFixture. The tests start
 * Form1, change the sizing and cable pages, save and open configuration files through the menu
 * handlers, start with a file argument, and close with the save question. They also use the
 * location, module and favourites dialogs. Private members of Form1 and ModOverview are reached
 * through reflection. Results are checked in the controls, in Ad's public fields and in data.fdata
 * read back from the data folder. Each test answers the passed-on dialogs through onDialog, and
 * steers the file and save questions through fileToChoose and answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    /// <summary>
    /// The File and Database jobs as Form1 joins them; dialogs other than message boxes and file
    /// dialogs go to <see cref="onDialog"/>.
    /// </summary>
    public class FileJobsTests : ProgramFixture
    {
        /// <summary>
        /// Set per test. While it is null, dialogs passed on to this class stay unanswered here.
        /// </summary>
        Action<Form> onDialog;

        protected override void OnDialog(Form f)
        {
            if (onDialog != null) onDialog(f);
        }

        static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>
        /// The program's data folder, read from Form1's private strExePath. data.fdata is read from
        /// there.
        /// </summary>
        string DataDir { get { return (string)typeof(Form1).GetField("strExePath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); } }

        void Menu(string handler)
        {
            // Menu handlers are called with a null sender and empty event args, as a click without
            // a menu item.
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Starts the program with file as its command-line argument.</summary>
        void StartWith(string file)
        {
            // The static sFile and bArgUsed are set before Start so the new Form1 finds the file
            // argument. bArgUsed is reset afterwards because statics outlive the form and would
            // reach the next Start in the process.
            FieldInfo arg = typeof(Form1).GetField("bArgUsed", BindingFlags.NonPublic | BindingFlags.Static);
            typeof(Form1).GetField("sFile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, file);
            arg.SetValue(null, true);
            try
            {
                Start();
            }
            finally
            {
                arg.SetValue(null, false);
            }
        }

        void WaitForStatus(uint status)
        {
            // The 60 is the longest wait in seconds; the assertion then fails with the actual
            // status.
            WaitFor(() => Ad.uiStatus == status, 60);
            Assert.Equal(status, Ad.uiStatus);
        }

        [Fact]
        public void SaveAsThenOpenRestoresAMultiInverterConfiguration()
        {
            Start();
            AnlageDim ad = Ad;
            form.OnModCalc();
            // 1000 modules give two valid inverters here, so the configuration saved is a
            // multi-inverter one.
            ad.modCalc1.NumModules.Text = "1000";
            ad.modCalc1.ClickCalc(null, EventArgs.Empty);
            WaitForStatus(2);
            Assert.Equal(2u, ad.uiPublicNumValidInvs);
            string[] inverters = ad.strPublicInvNames.Take(2).ToArray();
            string[] favourites = ad.singelInvPanel1.cmbModFav.Items.Cast<string>().ToArray();
            ad.ClickModCalcNext();
            form.kabelBer1.ModCableLength.Text = "23";
            ComboBox section = (ComboBox)form.kabelBer1.Controls.Find("ModCableSection", true)[0];
            // The last cross-section differs from the first one, which is chosen later to change
            // the state before opening.
            section.SelectedIndex = section.Items.Count - 1;
            string sectionText = section.Text;
            form.kabelBer1.activateKabelber2();
            form.kabelBer2.ModCableLength.Text = "37";
            // The Save handler receives this path through fileToChoose.
            fileToChoose = Path.Combine(dir, "multi.fkcfg");
            Menu("SaveButton_Click");

            // Every saved value is changed before opening, so the assertions below can pass only
            // if Open restores them.
            form.kabelBer1.ModCableLength.Text = form.kabelBer2.ModCableLength.Text = "5";
            section.SelectedIndex = 0;
            ad.modCalc1.LocationCombo2.SelectedIndex = 1;
            ad.modCalc1.NumModules.Text = "50";
            ad.singelInvPanel1.cmbModFav.Items.Clear();
            Menu("LoadButton_Click");
            WaitForStatus(2);

            Assert.Equal(new[] { "Germany", "Berlin", "1000" }, new[] { ad.modCalc1.CountryCombo2.Text, ad.modCalc1.LocationCombo2.Text, ad.modCalc1.NumModules.Text });
            Assert.Equal(inverters, ad.strPublicInvNames.Take(2));
            Assert.Equal(favourites, ad.singelInvPanel1.cmbModFav.Items.Cast<string>());
            // The saved configuration had no guideline chosen, and Open sets NoGuideline again.
            Assert.Equal(typeof(NoGuideline), ad.ActiveGuideline.GetType());
            ad.ClickModCalcNext();
            Assert.Equal(new[] { "23", sectionText }, new[] { form.kabelBer1.ModCableLength.Text, section.Text });
            form.kabelBer1.activateKabelber2();
            Assert.Equal("37", form.kabelBer2.ModCableLength.Text);

            // A later calculation starts the cable values afresh again.
            ad.modCalc1.ClickCalc(null, EventArgs.Empty);
            WaitForStatus(2);
            ad.ClickModCalcNext();
            // After a new calculation the first cable length is back at 1 instead of the restored
            // 23.
            Assert.Equal("1", form.kabelBer1.ModCableLength.Text);

            // The same file given on the command line comes back as Open brings it back.
            form.Dispose();
            // The first form is disposed before the program starts again with the saved file as
            // its argument.
            StartWith(fileToChoose);
            ad = Ad;
            WaitForStatus(2);
            Assert.Equal(inverters, ad.strPublicInvNames.Take(2));
            ad.ClickModCalcNext();
            Assert.True(InFront(form.kabelBer1));
            Assert.Equal("23", form.kabelBer1.ModCableLength.Text);
        }

        [Fact]
        public void SaveAsThenOpenRestoresTheChosenSingleInverterCell()
        {
            Start();
            AnlageDim ad = Ad;
            // Only visible buttons are matrix cells. The second cell is chosen so that the
            // restored choice differs from the first.
            MyControls.MyButton[] cells = ad.singelInvPanel1.singleInverterMatrixControl1.Controls.OfType<MyControls.MyButton>().Where(b => b.Visible).ToArray();
            cells[1].PerformClick();
            uint[] chosen = { ad.uiPublicModules[0], ad.uiPublicStrings[0] };
            // lNext's protected OnClick is raised to move on to the cable page.
            Raise(ad.singelInvPanel1.lNext, "OnClick");
            ComboBox options = (ComboBox)form.kabelBer1.Controls.Find("cmbConnOptions", true)[0];
            options.SelectedItem = Key("AnschlussGAK");
            form.kabelBer1.ModCableLength.Text = "17";
            fileToChoose = Path.Combine(dir, "single.fkcfg");
            Menu("SaveButton_Click");

            // Choosing the first cell changes the selection before Open.
            cells[0].PerformClick();
            Menu("LoadButton_Click");

            // A single-inverter file opens at status 1 with no calculation thread running, unlike
            // the multi-inverter file, which is waited for until status 2.
            Assert.Equal(1u, ad.uiStatus);
            Assert.False(ad.bCalcWorkerThread);
            Assert.Equal(chosen, new[] { ad.uiPublicModules[0], ad.uiPublicStrings[0] });
            Assert.Equal("17", form.kabelBer1.ModCableLength.Text);
            Assert.Equal(Key("AnschlussGAK"), options.SelectedItem);
            // The summary names the box in its count and cable rows.
            Raise((Label)form.kabelBer1.Controls.Find("labelClickNext", true)[0], "OnClick");
            // Both summary rows must carry the full name of the chosen connection box.
            Assert.Equal(new[] { "Anzahl Generatoranschlusskasten (GAK)", "bis Generatoranschlusskasten (GAK)" },
                new[] { "labelGak1", "labelToGak" }.Select(l => form.summary1.Controls.Find("summaryPanel1", true)[0].Controls.Find(l, true)[0].Text));

            // The same file given on the command line comes back as Open brings it back.
            form.Dispose();
            StartWith(fileToChoose);
            ad = Ad;
            Assert.Equal(1u, ad.uiStatus);
            Assert.Equal(chosen, new[] { ad.uiPublicModules[0], ad.uiPublicStrings[0] });
            Assert.Equal("17", form.kabelBer1.ModCableLength.Text);
        }

        [Fact]
        public void CloseAsksToSaveAutosavesAndTheNextStartAndNewRestoreThatState()
        {
            Start();
            SingelInvPanel panel = Ad.singelInvPanel1;
            // The last city is chosen so that it differs from the first city, which is selected
            // again before New.
            panel.LocationCombo.SelectedIndex = panel.LocationCombo.Items.Count - 1;
            string city = panel.LocationCombo.Text;
            panel.singleInverterMatrixControl1.Controls.OfType<MyControls.MyButton>().First(b => b.Visible).PerformClick();
            // Cancel at the save question keeps the form open, and No closes it without saving.
            // Each Close asks once, so two questions are counted.
            answer = "Cancel";
            form.Close();
            Assert.False(form.IsDisposed);
            answer = "No";
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.Equal(2, messages.Count(m => m == Key("AskSave")));

            // The next start shows the city of the closed session, at status 0.
            Start();
            panel = Ad.singelInvPanel1;
            Assert.Equal(city, panel.LocationCombo.Text);
            Assert.Equal(0u, Ad.uiStatus);
            panel.LocationCombo.SelectedIndex = 0;
            // New also returns to that saved city after the city was changed to the first one.
            Menu("NewButton_Click");
            Assert.Equal(city, panel.LocationCombo.Text);
        }

        [Fact]
        public void OverviewSheetAgreesWithTheSingleInverterMatrix()
        {
            Start();
            var sheet = new ModOverview(Ad);
            sheet.Show();
            ListView table = All(sheet).OfType<ListView>().Single();
            // The IV 8k column is found by its header, and the cell text is matched exactly,
            // including its two spaces.
            int column = table.Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Text == "IV 8k");
            Assert.Contains(table.Items.Cast<ListViewItem>(), row => row.Text == "30" && row.SubItems[column].Text == "3 x 10  105%");
            sheet.Dispose();
        }

        [Fact]
        public void OverviewSheetPrintsTheFamilyChosenInItsDialog()
        {
            Start();
            // k is shared with the handler, which selects family k in the print dialog.
            int k = 0;
            List<string> offered = null;
            string[] tlLayout = null;
            onDialog = f =>
            {
                if (f is UebersichtsDruck)
                {
                    ComboBox families = f.Controls.OfType<ComboBox>().Single();
                    offered = families.Items.Cast<string>().ToList();
                    families.SelectedIndex = k;
                    Click(f, "bttPrint");
                }
                else f.Close(); // the printer dialog
            };
            // A-60M 280 is TL-compatible, B 240 Mono is not; the print groups follow the TL-compatible list.
            foreach (string module in new[] { "A-60M 280", "B 240 Mono" })
            {
                Ad.singelInvPanel1.ManufacturerCombo.Text = "Hersteller " + module[0];
                Ad.singelInvPanel1.ModuleNameCombo.Text = module;
                var sheet = new ModOverview(Ad);
                sheet.Show();
                // The first pass runs while offered is null. The handler fills it on the first
                // print, and the loop then covers every family offered.
                for (k = 0; offered == null || k < offered.Count; k++)
                {
                    typeof(ModOverview).GetMethod("bttUebersichtDrucken_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sheet, new object[] { null, EventArgs.Empty });
                    // The family list of the first module, the TL-compatible one, is kept as the
                    // reference.
                    tlLayout = tlLayout ?? offered.ToArray();
                    // iDruckTabellenGruppe is the group the sheet printed, and it must point at
                    // the same family name in the reference list.
                    int group = (int)typeof(ModOverview).GetField("iDruckTabellenGruppe", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sheet);
                    Assert.Equal(tlLayout[group], offered[k]);
                }
                sheet.Dispose();
                // Cleared so that the next module's first pass runs however long its own list is.
                offered = null;
            }
            // k ends at the second module's family count, so that module is offered two families
            // fewer than the TL-compatible one.
            Assert.Equal(tlLayout.Length - 2, k);
        }

        [Fact]
        public void OverviewSheetMarksOneBestConfigurationOnEachInverter()
        {
            Start();
            // The flag is static, and it is reset in finally so later tests in the process do not
            // see it.
            Form1.bShowBestconfig = true;
            try
            {
                var sheet = new ModOverview(Ad);
                ListView table = All(sheet).OfType<ListView>().Single();
                List<ColumnHeader> columns = table.Columns.Cast<ColumnHeader>().ToList();
                // Counts the rows in an inverter's column whose cell has the colour returned by
                // GetCellColor(3).
                Func<string, int> best = name => table.Items.Cast<ListViewItem>().Count(row => row.SubItems[columns.FindIndex(c => c.Text == name)].BackColor == sheet.GetCellColor(3));
                // The ZWR inverters have several green rows, the 36th inverter G1 has one.
                Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { "IG ZWR 200", "IG ZWR 300", "IG 390/400", "IG ZWR 500", "G1" }.Select(best));
                sheet.Dispose();
            }
            finally
            {
                Form1.bShowBestconfig = false;
            }
        }

        [Fact]
        public void NewLocationWithItsTemperaturesReachesTheSizing()
        {
            Start();
            onDialog = f =>
            {
                NewLocation nl = f as NewLocation;
                if (nl != null)
                {
                    nl.stadt.Text = "Testort";
                    nl.minTemp.Text = "-30";
                    nl.maxTemp.Text = "80";
                    Click(nl, "buttonOK");
                }
                else if (f is LocationDB)
                {
                    // The preselected location cannot be deleted.
                    Assert.False(f.Controls.Find("DelLocation", true)[0].Enabled);
                    // Posted, so that the timer is free to answer the nested dialog.
                    f.BeginInvoke((Action)(() => { Click(f, "NewLocation"); Click(f, "buttonOK"); }));
                }
            };
            // ChangeLocation opens LocationDB, and the handler answers both it and the nested
            // NewLocation.
            Ad.ChangeLocation();

            Assert.Equal("*Testort*", Ad.singelInvPanel1.LocationCombo.Text);
            // values holds the sizing inputs, so the new minimum temperature has to arrive as
            // dCold.
            MyTypes.CalcSingleInverterStruct sizing = Ad.values;
            Assert.Equal(-30, sizing.dCold);
            var back = new KonfiguratorPC();
            // The new location must also be saved to data.fdata, under the country the dialog was
            // on.
            back.ReadXml(new StreamReader(DataDir + "\\data.fdata"));
            Assert.Equal(80, back.WetterDB.FindByLandIdOrtName("Austria", "*Testort*").MaxTemp);
        }

        [Fact]
        public void ImportedFavouriteOfAnUnknownModuleAddsTheModule()
        {
            Start();
            var fav = DataTests.Load<KonfiguratorPC>("data.xml");
            fav.Hersteller.AddHerstellerRow("Hersteller Z");
            fav.Modul.AddModulRow(fav.Hersteller.FindByHerstellerId("Hersteller Z"), "Z-72 400", 49.5f, 10.3f, 41.2f, 9.71f, -0.29f, 0, false, 1500, 0.05f, -0.36f, true);
            fileToChoose = Path.Combine(dir, "fav.mfav");
            // Only the unknown module stays in the table, and deleted rows are not written, so the
            // favourites file names just that one module.
            fav.Modul.Cast<KonfiguratorPC.ModulRow>().Where(m => m.ModulId != "Z-72 400").ToList().ForEach(m => m.Delete());
            fav.EnforceConstraints = false;
            fav.Modul.WriteXml(fileToChoose);
            // The AddChModule dialog that the import opens is confirmed with the values from the
            // file.
            onDialog = f => ((AddChModule)f).buttonOK_Click(null, null);
            form.OpenFavdataFile();

            Assert.Equal(Key("UnknownNewModFav"), messages[0]);
            // A favourite is listed as "manufacturer -- module".
            Assert.Contains("Hersteller Z -- Z-72 400", Ad.singelInvPanel1.cmbModFav.Items.Cast<string>());
            var back = new KonfiguratorPC();
            using (var data = new StreamReader(DataDir + "\\data.fdata")) back.ReadXml(data);
            KonfiguratorPC.ModulRow row = back.Modul.FindByHerstellerIdModulId("Hersteller Z", "*Z-72 400*");
            // The values typed into the file reach data.fdata unchanged, under the module name
            // wrapped in asterisks.
            Assert.Equal(new[] { 49.5f, -0.29f, -0.36f, 1500f }, new[] { row.OpenCircuitVoltage, row.TempKoeff, row.TempKoeffP, row.Systemspannung });
            Assert.True(row.UserDef && row.TL_compatible);

            // An older export: the first module lacks TempKoeffP and TL compatibility, which the user then enters.
            var old = new KonfiguratorPC();
            KonfiguratorPC.HerstellerRow y = old.Hersteller.AddHerstellerRow("Hersteller Y");
            KonfiguratorPC.ModulRow first = old.Modul.AddModulRow(y, "Y-60 250", 37.5f, 8.8f, 30.1f, 8.3f, -0.33f, 0, false, 1000, 0.05f, 0, false);
            // Null columns are left out when the table is written, so this module looks like one
            // from an older export.
            first.SetTempKoeffPNull();
            first.SetTL_compatibleNull();
            old.Modul.AddModulRow(y, "Y-72 330", 46.1f, 9.2f, 37.9f, 8.7f, -0.3f, 0, false, 1500, 0.05f, -0.37f, true);
            fileToChoose = Path.Combine(dir, "old.mfav");
            old.Modul.WriteXml(fileToChoose);
            onDialog = f =>
            {
                var d = (AddChModule)f;
                // Only the module without TempKoeffP gets a value, and the other keeps the one
                // from its file.
                if (d.tbTempKoefPVal.Text == "") d.tbTempKoefPVal.Text = "-0.41";
                d.buttonOK_Click(null, null);
            };
            form.OpenFavdataFile();

            back = new KonfiguratorPC();
            using (var data = new StreamReader(DataDir + "\\data.fdata")) back.ReadXml(data);
            row = back.Modul.FindByHerstellerIdModulId("Hersteller Y", "*Y-60 250*");
            Assert.Equal(new[] { 37.5f, -0.41f }, new[] { row.OpenCircuitVoltage, row.TempKoeffP });
            // TL compatibility left null in the file comes back false.
            Assert.False(row.TL_compatible);
            row = back.Modul.FindByHerstellerIdModulId("Hersteller Y", "*Y-72 330*");
            Assert.Equal(new[] { 46.1f, -0.37f }, new[] { row.OpenCircuitVoltage, row.TempKoeffP });
            Assert.True(row.TL_compatible);
        }

        [Fact]
        public void AFileNamingAnUnknownModuleIsRefusedOnOpenAndOnTheCommandLine()
        {
            var cfg = DataTests.Load<CfgInfos>("cfg.xml");
            cfg.WRDim[0].Module = "Unbekannt";
            string file = Path.Combine(dir, "bad.fkcfg");
            cfg.WriteXml(file);
            // Started with a file whose module is unknown, the program reports a load error and
            // stays on A-60M 280.
            StartWith(file);
            Assert.Equal(Key("ErrorLoadFile"), messages.Last());
            Assert.Equal("A-60M 280", Ad.singelInvPanel1.ModuleNameCombo.Text);

            messages.Clear();
            fileToChoose = file;
            Menu("LoadButton_Click");
            // Open first names the unknown manufacturer and module, then gives the same load
            // error.
            Assert.Equal(new[] { Key("ErrorModule") + " Hersteller A Unbekannt", Key("ErrorLoadFile") }, messages);
        }
    }
}
