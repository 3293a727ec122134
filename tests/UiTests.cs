/*
 * UI tests that start the whole program for each test through ProgramFixture, with parallel test
 * runs switched off for the assembly. They drive it through public members, raised protected
 * events and reflection on private handlers and statics. OnDialog answers the dialogs the fixture
 * passes on, recording what they show in fields the tests read after the action. Calculate is the
 * shared path to a multi-inverter result: open the calculation page, tick inverters, set the
 * module count, start and wait for uiStatus 2. The tests then check the matrix, step bar, menus,
 * printing, favourites files, symmetric and VDE rules and table building.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyControls;
using Xunit;

// The main window and its dialogs share one message loop; tests that open it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KonfiguratorOberflaeche.Tests
{
    /// <summary>
    /// The main window's parts as Form1 joins them, on the shipped data; message boxes are closed.
    /// </summary>
    public partial class UiTests : ProgramFixture
    {
        private readonly AnlageDim ad;
        private readonly Overview overview;
        /// <summary>
        /// printDialogShown, inverterInfoShown and addedModuleTL are set by OnDialog from the
        /// fixture's timer and read once the test has waited or acted.
        /// </summary>
        private bool printDialogShown;
        private string inverterInfoShown;
        private string addedModuleTL;
        /// <summary>
        /// Input for OnDialog: the module typed into the module dialog.
        /// </summary>
        private string moduleToEdit;

        public UiTests()
        {
            // With answer null no button's text matches, so every message box is closed rather
            // than clicked.
            answer = null;
            // Start creates Form1, which Ad and the Overview lookup below need.
            Start();
            ad = Ad;
            overview = form.Controls.OfType<Overview>().Single();
        }

        protected override void OnDialog(Form f)
        {
            if (f is InverterInfo)
            {
                // The name is read before Close, since the test compares it with the chosen
                // inverter.
                inverterInfoShown = f.Controls.Find("labelInvName", true)[0].Text;
                f.Close();
            }
            else if (f.GetType().Name == "DialogForm")
            {
                // The print dialog; there is no printer here, so it is cancelled.
                printDialogShown = true;
                // Close cancels the dialog, so nothing is printed.
                f.Close();
            }
            else if (f is AddChModule)
            {
                // The TL text is captured before buttonOK_Click stores the module.
                addedModuleTL = ((AddChModule)f).cobx_TLcompatible.Text;
                ((AddChModule)f).buttonOK_Click(null, EventArgs.Empty);
            }
            else if (f is ModuleBearbeiten)
            {
                ((ComboBox)f.Controls.Find("Modul", true)[0]).Text = moduleToEdit;
                ((Button)f.Controls.Find("buttonOK", true)[0]).PerformClick();
            }
        }

        private Control OverviewPart(string name)
        {
            // false searches only the Overview's direct children; Single throws when the name is
            // missing.
            return overview.Controls.Find(name, false).Single();
        }

        private void PickMatrixCell()
        {
            // The first visible cell in control order, whatever sizing the current selection gave.
            MyButton cell = ad.singelInvPanel1.singleInverterMatrixControl1.Controls.OfType<MyButton>().First(b => b.Visible);
            cell.PerformClick();
        }

        [Fact]
        public void SingleInverterSizingFillsTheMatrixAndACellGivesItsResults()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            panel.singleInverterMatrixControl1.ClearButtons();
            // The matrix and Uoc label are emptied first, so buttons and text seen after the
            // location change prove a recompute.
            panel.labelUoc.Text = "";
            panel.LocationCombo.SelectedIndex = panel.LocationCombo.Items.Count - 1;
            Assert.Contains(panel.singleInverterMatrixControl1.Controls.OfType<MyButton>(), b => b.Visible);
            Assert.NotEqual("", panel.labelUoc.Text);
            // uiStatus is 0 before a cell is chosen, 1 after one, and 2 after a module
            // calculation.
            Assert.Equal(0u, ad.uiStatus);

            PickMatrixCell();

            Assert.Equal(1u, ad.uiStatus);
            Assert.EndsWith(" W", panel.PVPower.Text);
            // The module count is modules per string times strings of the first inverter, so 10
            // and 2 give "20".
            Assert.Equal((ad.uiPublicModules[0] * ad.uiPublicStrings[0]).ToString(), panel.NumModule.Text);
            // Raise calls the protected OnClick through reflection, as a click on the label would.
            Raise(panel.lNext, "OnClick");
            Assert.True(InFront(form.kabelBer1));
        }

        [Fact]
        public void SingleInverterSizingShowsTheOpenedCellBeyondTheFirstRowsAndColumns()
        {
            SingleInverterMatrixControl matrix = ad.singelInvPanel1.singleInverterMatrixControl1;
            // Invokes Form1's non-public menu handlers by name with a null sender.
            Action<string> file = handler => typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // The first has more module rows than the six shown, the second more string columns than the ten shown.
            foreach (string inverter in new[] { "Torvavel IV 8k", "Torvavel C3" })
            {
                ad.singelInvPanel1.InverterCombo.SelectedIndex = ad.singelInvPanel1.InverterCombo.FindString(inverter);
                // Each scroll bar is set to its end, so the last cell lies beyond the first rows
                // and columns.
                foreach (ScrollBar bar in matrix.Controls.OfType<ScrollBar>())
                    bar.Value = bar.Maximum;
                // The largest Left + Top picks the bottom-right visible cell.
                MyButton last = matrix.Controls.OfType<MyButton>().Where(b => b.Visible).OrderBy(b => b.Left + b.Top).Last();
                string name = last.Name;
                last.PerformClick();
                // The fixture types this name into Mono's file dialog on both save and load.
                fileToChoose = Path.Combine(dir, inverter + ".fkcfg");
                file("SaveButton_Click");
                file("LoadButton_Click");
                // After loading, the cell of the same name must be visible and selected, so the
                // load scrolled the matrix to it.
                Assert.Contains(matrix.Controls.OfType<MyButton>(), b => b.Visible && b.bSelected && b.Name == name);
            }
        }

        private void Calculate(string modules, Func<ListViewItem, bool> tick)
        {
            Raise(OverviewPart("lblModCalc"), "OnClick");
            foreach (ListViewItem item in ad.modCalc1.GRInvListView.Items)
            {
                item.Checked = tick(item);
            }
            ad.modCalc1.NumModules.Text = modules;
            ad.modCalc1.ClickCalc(null, EventArgs.Empty);
            // WaitFor gives up after 60 seconds without failing; the caller's asserts report a
            // missing result.
            WaitFor(() => ad.uiStatus == 2, 60);
        }

        [Fact]
        public void ModuleCalculationFindsACombinationAndLeadsToTheSummary()
        {
            Calculate("30", item => true);

            Assert.Equal(2u, ad.uiStatus);
            Assert.True(ad.modCalc1.InvGroup1.Visible);
            // A result uses one to three inverter groups.
            Assert.InRange(ad.uiPublicNumValidInvs, 1u, 3u);
            Raise(OverviewPart("lblStepSummary"), "OnClick");
            Assert.True(InFront(form.summary1));
        }

        [Fact]
        public void BothPagesNameAndSizeTheSameModule()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            ModCalc calc = ad.modCalc1;
            // For each manufacturer, a module picked on either page must show on the other.
            for (int m = 0; m < panel.ManufacturerCombo.Items.Count; m++)
            {
                panel.ManufacturerCombo.SelectedIndex = m;
                for (int i = 0; i < calc.ModuleNameCombo2.Items.Count; i++)
                {
                    calc.ModuleNameCombo2.SelectedIndex = i;
                    Assert.Equal(calc.ModuleNameCombo2.Text, panel.ModuleNameCombo.Text);
                    panel.ModuleNameCombo.SelectedIndex = i;
                    Assert.Equal(panel.ModuleNameCombo.Text, calc.ModuleNameCombo2.Text);
                }
            }

            // Chosen on the calculation page, where "C-aSi 110" comes first.
            panel.ManufacturerCombo.Text = "Hersteller C";
            // Setting Text selects the module by name on the calculation page.
            calc.ModuleNameCombo2.Text = "C-aSi 110";
            // Shown for a module that is not TL-compatible, so it names the property and does not assert it.
            Assert.True(calc.lblGroundNeed.Visible);
            Assert.Equal("TL-Kompatibilität!", calc.lblGroundNeed.Text);
            calc.bttErhLeerlaufVltg.PerformClick();
            Calculate("30", item => true);
            KonfiguratorPC.ModulRow module = AnlageDim.dsConfigurator.Modul.FindByHerstellerIdModulId("Hersteller C", "C-aSi 110");
            // Sums the PV power labels of the visible groups, with " W" stripped before parsing.
            double power = new[] { calc.PVPower1, calc.PVPower2, calc.PVPower3 }.Where(l => l.Parent.Visible).Sum(l => double.Parse(l.Text.Replace(" W", "")));
            // 30 modules must give 30 × Vmpp × Impp within 3 W, so Vmpp 30 and Impp 3 would need
            // 2697 to 2703 W.
            Assert.InRange(power, 30 * module.Voltage_at_MPP * module.Current_at_MPP - 3, 30 * module.Voltage_at_MPP * module.Current_at_MPP + 3);
        }

        [Fact]
        public void FirstStartNamesNoGuidelineAndHidesTheCosPhiBox()
        {
            // OnModCalc switches to the calculation page before its guideline label is read.
            form.OnModCalc();
            Assert.Equal(Key("GuidelineNone"), ad.singelInvPanel1.Controls.Find("lblGuidelineName", true).Single().Text);
            Assert.Equal(Key("GuidelineNone"), ad.modCalc1.Controls.Find("lblGuidelineName", true).Single().Text);
            Assert.False(ad.modCalc1.cosPhi.Visible);
        }

        [Fact]
        public void ModuleCalculationUnderCosPhiBelowOneRanksByFiniteRatios()
        {
            ad.ActiveGuideline = new BdewGuideline(false, 0.9f);
            Calculate("30", item => item.Text.Contains("IV "));

            // Reads the private static inverter values the single-inverter pass filled in.
            var values = (MyTypes.InverterValueStruct[])typeof(ConfigsOfSingleInverter).GetField("InverterValues", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // At least one value must be above the one CalcCfgValue gives for an infinite first
            // argument with 1000.
            Assert.Contains(values, v => v.ulConfigurationValue > BasicConfigAlg.CalcCfgValue(float.PositiveInfinity, 1000));
        }

        [Fact]
        public void InverterWithoutPossibleStringsIsNeverProposed()
        {
            // A high-voltage module: its cold MPP voltage is above the G1's 420 V, not the IG WG 1.3's 500 V.
            KonfiguratorPC.ModulRow m = AnlageDim.dsConfigurator.Modul.FindByHerstellerIdModulId(ad.singelInvPanel1.ManufacturerCombo.Text, ad.singelInvPanel1.ModuleNameCombo.Text);
            // The module row is changed in the shared static dataset before calculating.
            m.Voltage_at_MPP = 400;
            m.OpenCircuitVoltage = 420;
            m.Current_at_MPP = 0.5f;
            Calculate("30", item => item.Text == "Torvavel IG WG 1.3" || item.Text == "Torvavel G1");
            // Neither group's text may name the G1.
            Assert.DoesNotContain("G1", ad.modCalc1.InvGroup1.Text + ad.modCalc1.InvGroup2.Text);
        }

        [Fact]
        public void StepBarOffersTheLaterStepsOnlyWithAResult()
        {
            // Without a result, summary and cable clicks leave the sizing page in front.
            Raise(OverviewPart("lblStepSummary"), "OnClick");
            Assert.True(InFront(ad));
            Raise(OverviewPart("lblStepCalcCable"), "OnClick");
            Assert.True(InFront(ad));

            // Choosing a cell gives a result, after which both later steps and the way back open.
            PickMatrixCell();
            Raise(OverviewPart("lblStepSummary"), "OnClick");
            Assert.True(InFront(form.summary1));
            Raise(OverviewPart("lblStepCalcCable"), "OnClick");
            Assert.True(InFront(form.kabelBer1));
            Raise(OverviewPart("lblStepAnlDim"), "OnClick");
            Assert.True(InFront(ad));
        }

        [Fact]
        public void PrintTimerCapturesThePageAndOpensThePrintDialog()
        {
            PrintPanel printPanel = form.Controls.OfType<PrintPanel>().Single();
            // Enabling the timer starts the capture that ends in the print dialog, answered by
            // OnDialog.
            printPanel.printTimer.Enabled = true;
            WaitFor(() => printDialogShown, 10);

            Assert.True(printDialogShown);
            // The timer has switched itself off after one run.
            Assert.False(printPanel.printTimer.Enabled);
        }

        [Fact]
        public void MenuHeadersOpenTheirPanels()
        {
            foreach (string header in new[] { "lblFile", "lblDB", "lblLanguage", "lblInfo" })
            {
                // Each header gets a raised mouse-enter, and afterwards all four panels, direct
                // children of the form, must be visible.
                Raise(OverviewPart(header), "OnMouseEnter");
            }
            foreach (string panel in new[] { "panelFile", "panelDB", "panelLanguage", "panelInfo" })
            {
                Assert.True(form.Controls.Find(panel, false).Single().Visible, panel);
            }
        }

        [Fact]
        public void InverterInfoShowsTheChosenInverter()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            Raise(panel.Controls.Find("lblInvInfo", true).Single(), "OnClick");
            // The combo text is cut at " (", so "Torvavel IG 400 (4000 W)" compares as "Torvavel
            // IG 400"; a text without " (" makes Remove throw.
            Assert.Equal(panel.InverterCombo.Text.Remove(panel.InverterCombo.Text.IndexOf(" (")), inverterInfoShown);
        }

        [Fact]
        public void ExportedFavouritesImportBack()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            // Favourites read "Manufacturer -- Module".
            string fav = panel.ManufacturerCombo.Text + " -- " + panel.ModuleNameCombo.Text;
            if (!panel.cmbModFav.Items.Contains(fav))
            {
                panel.cmbModFav.Items.Add(fav);
                // Both the panel's list and its brother's get the entry, since the import must
                // refill both.
                panel.mcBrother.cmbModFav.Items.Add(fav);
            }
            fileToChoose = Path.Combine(dir, "fav.mfav");
            panel.ExportModfavs();
            panel.cmbModFav.Items.Clear();
            // Both lists are emptied, so only the import can bring the entry back.
            panel.mcBrother.cmbModFav.Items.Clear();

            form.OpenFavdataFile();

            Assert.Contains(fav, panel.cmbModFav.Items.Cast<string>());
            Assert.Contains(fav, panel.mcBrother.cmbModFav.Items.Cast<string>());
        }
   
        [Fact]
        public void ImportedTLCompatibleModuleShowsJaAndIsStoredSo()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            panel.cmbModFav.Items.Clear();
            panel.cmbModFav.Items.Add("Hersteller A -- A-60M 280");
            fileToChoose = Path.Combine(dir, "tl.mfav");
            panel.ExportModfavs();
            // Renaming the module in the exported file makes the import meet an unknown module and
            // show AddChModule.
            File.WriteAllText(fileToChoose, File.ReadAllText(fileToChoose).Replace("A-60M 280", "A-60M 999"));

            form.OpenFavdataFile();

            Assert.Equal(Key("JA"), addedModuleTL);
            // The new module must be stored with TL_compatible set.
            Assert.True(AnlageDim.dsConfigurator.Modul.Cast<KonfiguratorPC.ModulRow>().Single(m => m.ModulId.Contains("A-60M 999")).TL_compatible);
        }

        // Sizing cases on plain input: symmetric feed-in, the VDE unbalance rule, the inverter list,
        // the module dialog and a small inverter's matrix.

        [Fact]
        public void SymmetricFeedInProposesOnlySymmetricPairsAndTriples()
        {
            // Single-phase IG WG types only, whose module counts split over several inverter counts.
            ad.modCalc1.cbSymEinsp.Checked = true;
            // Index 2 of comboNumInv must allow pairs and triples, the only results checked here.
            ad.modCalc1.comboNumInv.SelectedIndex = 2;
            // A count is symmetric when it is a multiple of 3 or the inverter row has P3, so 2
            // single-phase units fail and 3 pass.
            Func<uint, uint, bool> symmetric = (id, count) => count % 3 == 0 || ad.wrParam.WRds[(int)id].P3;
            // Two module counts, each calculated from scratch.
            foreach (string modules in new[] { "105", "111" })
            {
                Calculate(modules, item => item.Text.StartsWith("Torvavel IG WG") || item.Text == "Torvavel IG 60 HV");

                MyTypes.BestCombinations best;
                int iNumInv;
                // Reads the static best combinations the calculation left.
                MultipleConfigurations.GetStaticGetPossibleConfData(out best, out iNumInv);
                Assert.Contains(best.bc2, c => c.ulCombinationValue != 0);
                // Every pair with a nonzero value must be symmetric on both inverters.
                Assert.All(best.bc2.Where(c => c.ulCombinationValue != 0), c => Assert.True(symmetric(c.uiInverterId1, c.uiNumInverter1) && symmetric(c.uiInverterId2, c.uiNumInverter2)));
                // A triple holds the count of its first type in slot 2, of the second in slot 3, of the third in slot 1.
                Assert.Contains(best.bc3, c => c.ulCombinationValue != 0);
                // Slots are read shifted, matching the layout stated above.
                Assert.All(best.bc3.Where(c => c.ulCombinationValue != 0), c => Assert.True(symmetric(c.uiInverterId1, c.uiNumInverter2) && symmetric(c.uiInverterId2, c.uiNumInverter3) && symmetric(c.uiInverterId3, c.uiNumInverter1)));
            }
        }

        [Fact]
        public void VdeGuidelineKeepsSinglePhaseInvertersBelow13Point8Kva()
        {
            // Four single-phase IG WG 1.8 (7.2 kVA) stay below 13.8 kVA, where the unbalance rule does not apply.
            ad.ActiveGuideline = new VdeArN4105Guideline(false, false);
            // Index 0 of comboNumInv, so only single-inverter results come back.
            ad.modCalc1.comboNumInv.SelectedIndex = 0;
            Raise(OverviewPart("lblModCalc"), "OnClick");
            foreach (ListViewItem item in ad.modCalc1.GRInvListView.Items)
            {
                item.Checked = item.Text == "Torvavel IG WG 1.8";
            }
            ad.modCalc1.NumModules.Text = "24";
            // The first result under this guideline waits in the cos phi panel, so it is not yet status 2.
            ad.modCalc1.ClickCalc(null, EventArgs.Empty);
            // Waits on the group's visibility instead of uiStatus, for the reason given above.
            WaitFor(() => ad.modCalc1.InvGroup1.Visible, 30);
            Assert.True(ad.modCalc1.InvGroup1.Visible);
            // The first group must use four inverters.
            Assert.Equal(4u, ad.uiPublicNumInvs[0]);
        }

        [Fact]
        public void InverterOutsideTheGroupRangesKeepsItsCheckWhenTheListIsRebuilt()
        {
            // "Torvavel R1" stands at list position 24; a new location rebuilds the list.
            Raise(OverviewPart("lblModCalc"), "OnClick");
            foreach (ListViewItem item in ad.modCalc1.GRInvListView.Items)
            {
                item.Checked = item.Text == "Torvavel R1";
            }
            ComboBox location = ad.singelInvPanel1.LocationCombo;
            // Moving to the next location, wrapping at the end, forces the rebuild.
            location.SelectedIndex = (location.SelectedIndex + 1) % location.Items.Count;
            // Only the R1 may be checked after the rebuild.
            Assert.Equal(new[] { "Torvavel R1" }, ad.modCalc1.GRInvListView.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text));
        }

        [Fact]
        public void ModuleChosenInTheModuleDialogStaysSelected()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            moduleToEdit = (string)panel.ModuleNameCombo.Items[panel.ModuleNameCombo.Items.Count - 1];
            // The last item must differ from the first, so staying selected is a real change.
            Assert.NotEqual(panel.ModuleNameCombo.Items[0], moduleToEdit);
            // ChangeModules opens the module dialog, which OnDialog fills and confirms.
            ad.ChangeModules();
            Assert.Equal(moduleToEdit, panel.ModuleNameCombo.Text);
        }

        [Fact]
        public void SmallInverterWithARowAboveTheGreenBandGetsItsTable()
        {
            // A 1000 W inverter whose absolute band (800 to 1100 W) spans less than 400 W; 100 W modules.
            var v = new MyTypes.CalcSingleInverterStruct
            {
                dHot = 70, dCold = -10, dPowerAtMpp = 100, dUMpp25 = 30, dUOc25 = 37, dUOcDegr25 = 37, dTC = -0.3,
                dUMin = 100, dUMax = 600, NominalLeistung = 1000,
                fAbsMinInv = 800, fGreenMinInv = 900, fGreenMaxInv = 1000, fAbsMaxInv = 1100
            };
            var bt = new System.Collections.ArrayList();
            // GetTable fills bt with one row per module count for the struct's values.
            BasicConfigAlg.GetTable(1, 1, v, 0, ad, ref bt);
            // With 100 W modules the rows are 9, 10 and 11, that is 900, 1000 and 1100 W.
            Assert.Equal(new uint[] { 9, 10, 11 }, bt.Cast<MyTypes.ButtonTableArrayStruct>().Select(b => b.uiNumModules));
            // The 11-module row, 1100 W, lies above the green maximum of 1000 W and is red.
            Assert.Equal((uint)ConfigColor.Red, bt.Cast<MyTypes.ButtonTableArrayStruct>().Last().uiColor);
        }
    }
}
