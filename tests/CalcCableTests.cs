/*
 * These tests drive the running program through its controls, raising click and key events and
 * reading labels, combo boxes and AnlageDim fields afterwards. Helpers put the module calculation
 * in a known state, start it and wait for the worker flag to clear, or open the cable page of one
 * matrix cell. Later assertions depend on the steps before them, because pages carry values
 * forward and static flags such as bUseDegrFaktors stay set between steps. Expected texts come
 * from Key, so they follow the active language.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyControls;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    /// <summary>
    /// Module calculation (cancel, search, raised open-circuit voltage), cable pages, summary and
    /// the F6/F7 hotkeys as Form1 joins them, on the shipped data.
    /// </summary>
    public class CalcCableTests : ProgramFixture
    {
        private readonly AnlageDim ad;
        private readonly ModCalc mc;

        /// <summary>
        /// xUnit builds a new instance for each test, so Start runs once per test and ad and mc
        /// refer to that run's form.
        /// </summary>
        public CalcCableTests()
        {
            Start();
            ad = Ad;
            mc = ad.modCalc1;
        }

        private static T Part<T>(Control parent, string name) where T : Control
        {
            // Find searches nested controls too, and Single throws when no control or more than
            // one control has the name, so a renamed or duplicated control fails the test at the
            // lookup.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Module calculation mode with the given inverters ticked (all without names).</summary>
        private void ModCalcWith(int iCombinations, string strModules, params string[] inverters)
        {
            // The click on the overview label switches to module calculation; the search here
            // covers only the overview's direct children.
            Raise(form.Controls.OfType<Overview>().Single().Controls.Find("lblModCalc", false).Single(), "OnClick");
            foreach (ListViewItem item in mc.GRInvListView.Items)
            {
                // An empty list ticks every inverter, otherwise only the listed names are ticked,
                // so a name that matches nothing, like "none", leaves all unticked.
                item.Checked = inverters.Length == 0 || inverters.Contains(item.Text);
            }
            // The index is one below the number of combined inverter types, so 3 selects index 2.
            mc.comboNumInv.SelectedIndex = iCombinations - 1;
            mc.NumModules.Text = strModules;
        }

        private void Calc()
        {
            mc.ClickCalc(null, EventArgs.Empty);
            // Assertions after Calc therefore see the finished results and not a calculation still
            // in progress.
            WaitFor(() => !ad.bCalcWorkerThread);
        }

        [Fact]
        public void CancelStopsARunningCalculation()
        {
            // A count this large keeps the worker busy long enough for the next assertion to find
            // it still running.
            ModCalcWith(3, "3000000");
            mc.ClickCalc(null, EventArgs.Empty);
            Assert.True(ad.bCalcWorkerThread && ad.myCalcForm.Visible && !ad.Enabled);

            Part<Button>(ad.myCalcForm, "button1").PerformClick();

            // After cancelling, the worker flag is cleared, the progress form is hidden, the
            // window is enabled again and no result group or status remains.
            Assert.False(ad.bCalcWorkerThread || ad.myCalcForm.Visible);
            Assert.True(ad.Enabled);
            Assert.False(mc.InvGroup1.Visible);
            Assert.Equal(0u, ad.uiStatus);
        }

        [Fact]
        public void SearchFindsTheNearestModuleCountAndUseCalculatesIt()
        {
            // 101 modules on this single type give no configuration: the search button shows and
            // the status stays 0.
            ModCalcWith(1, "101", "Torvavel IV 24k");
            Calc();
            Assert.True(mc.SearchComb.Visible);
            Assert.Equal(0u, ad.uiStatus);

            mc.SearchComb.PerformClick();
            WaitFor(() => mc.UseSearch.Visible);
            Assert.Equal(string.Format(Key("LabelCombDetected"), 100), mc.actTryMod.Text);

            mc.UseSearch.PerformClick();
            WaitFor(() => ad.uiStatus == 2);
            Assert.Equal("100", mc.NumModules.Text);
            // The product of inverters, modules per string and strings must give back exactly the
            // 100 modules that were searched.
            Assert.Equal(100u, ad.uiPublicNumInvs[0] * ad.uiPublicModules[0] * ad.uiPublicStrings[0]);
        }

        [Fact]
        public void RaisedOpenCircuitVoltageIsUsedOnlyAfterYes()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            Func<bool, double> answer = bYes =>
            {
                // A module with a raised open-circuit voltage (Degr 3 %) asks the question anew.
                panel.ManufacturerCombo.SelectedIndex = 1;
                // Selecting index 1 before 0 makes the change to 0 raise a selection event even
                // when 0 was already selected.
                panel.ModuleNameCombo.SelectedIndex = 1;
                panel.ModuleNameCombo.SelectedIndex = 0;
                // While the question is open, the calculating label is hidden.
                Assert.True(mc.panelErhLeerlaufVltg.Visible && !mc.lbl_Rechne.Visible);
                (bYes ? mc.bttUseErh : mc.bttErhLeerlaufVltg).PerformClick();
                Assert.True(!mc.panelErhLeerlaufVltg.Visible && mc.lbl_Rechne.Visible && Form1.bSTCquestionOK);
                panel.singleInverterMatrixControl1.Controls.OfType<MyButton>().First(b => b.Visible).PerformClick();
                // This returns the string open-circuit voltage divided by the modules per string,
                // that is, the value per module.
                return ad.dPublicStrLL[0] / ad.uiPublicModules[0];
            };
            // Yes is answered first and No second, and the static flag is checked after each
            // answer, because it persists from one call to the next.
            double dUocYes = answer(true);
            Assert.True(AnlageDim.bUseDegrFaktors);
            double dUocNo = answer(false);
            Assert.False(AnlageDim.bUseDegrFaktors);
            // B 240 Mono: 37.2 V raised by 3 %.
            Assert.Equal(0.03 * 37.2, dUocYes - dUocNo, 2);
        }

        [Fact]
        public void CableLossesFollowLengthAndSectionAndTheProposalKeepsTheLimits()
        {
            // The first visible matrix cell is chosen, and Next opens the first cable page.
            ad.singelInvPanel1.singleInverterMatrixControl1.Controls.OfType<MyButton>().First(b => b.Visible).PerformClick();
            Raise(ad.singelInvPanel1.lNext, "OnClick");
            KabelBer kb = form.kabelBer1;
            Assert.True(InFront(kb));

            kb.ModCableLength.Text = "20";
            // Trailing asterisks are trimmed so that the section text parses as a number.
            double dSection = double.Parse(Part<ComboBox>(kb, "ModCableSection").Text.TrimEnd('*'));
            double dI = ad.dPublicModCur[0];
            // For example, 2 strings, 8 A and 4 mm² give 2 · 20 · 64 · 0.0179 / 4 = 11.456, and at
            // 600 V the share shown is 11.456 / 8 / 600 / 2 · 100 = 0.12.
            double dLoss = ad.uiPublicStrings[0] * 20 * dI * dI * 0.0179 / dSection;
            Assert.Equal((dLoss / dI / ad.dPublicStrVol[0] / ad.uiPublicStrings[0] * 100).ToString("F2"), Part<Label>(kb, "ModDropsPc").Text);
            Assert.Equal((ad.uiPublicStrings[0] * 20).ToString(), Part<Label>(kb, "SumModCableLength").Text);
            // The total is built from the three rounded texts, so it is compared in the same
            // two-decimal format.
            double dSum = new[] { "ModDropsPc", "GakDropsPc", "WRDropsPc" }.Sum(n => double.Parse(Part<Label>(kb, n).Text));
            Assert.Equal(dSum.ToString("F2"), Part<Label>(kb, "ESumPc").Text);

            Part<TextBox>(kb, "WRCableLength").Text = "60";
            Raise(Part<Label>(kb, "labelClickCalcCable"), "OnClick");
            // After the proposal, each drop is either under its limit or the list stands at its
            // first entry.
            Assert.True(double.Parse(Part<Label>(kb, "WRDropsPc").Text) < 0.7 || Part<ComboBox>(kb, "WRCableSection").SelectedIndex == 0);
            Assert.True(double.Parse(Part<Label>(kb, "ModDropsPc").Text) < 0.4 || Part<ComboBox>(kb, "ModCableSection").SelectedIndex == 0);

            // A letter in a length silently becomes 1.
            kb.ModCableLength.Text = "2x";
            Assert.Equal("1", kb.ModCableLength.Text);
        }

        [Fact]
        public void SubPlantTabsNextAndBackKeepTheCableValuesThroughTheSummary()
        {
            // Three inverter types share 157 modules, and all three must yield a valid sub-plant
            // for the three cable pages used below.
            ModCalcWith(3, "157", "Torvavel IG Plus C1", "Torvavel G1", "Torvavel IV 5k");
            Calc();
            Assert.Equal(3u, ad.uiPublicNumValidInvs);
            ad.ClickModCalcNext();
            Assert.True(InFront(form.kabelBer1));
            form.kabelBer1.ModCableLength.Text = "12";
            // The second page shows the length of 12 that was entered on the first.
            Raise(Part<Label>(form.kabelBer1, "labelIG2"), "OnClick");
            Assert.True(InFront(form.kabelBer2));
            Assert.Equal("12", form.kabelBer2.ModCableLength.Text);
            form.kabelBer2.ModCableLength.Text = "127";
            Raise(Part<Label>(form.kabelBer2, "labelClickNext"), "OnClick");
            Raise(Part<Label>(form.kabelBer3, "labelClickNext"), "OnClick");
            Assert.True(InFront(form.summary1));

            // One page per sub-plant; Next turns into Close on the last one, Back turns it back.
            Summary sum = form.summary1;
            Label lNext = Part<Label>(sum, "lNext");
            // The summary's second panel shows the module cable total as 127 times the strings of
            // sub-plant 2 (index 1).
            Assert.Equal((127 * ad.uiPublicStrings[1]).ToString(), Part<Label>(Part<SummaryPanel>(sum, "summaryPanel2"), "GAKL").Text);

            // Only page 1 shows at first; a tab sets the link as Next does, Close on the last page only.
            Assert.False(Part<SummaryPanel>(sum, "summaryPanel2").Visible);
            Raise(Part<Label>(sum, "lblTeilanl3"), "OnClick");
            Assert.Equal(Key("LabelClose"), lNext.Text);
            Raise(Part<Label>(sum, "lblTeilanl2"), "OnClick");
            Assert.Equal(Key("ButtonWeiter"), lNext.Text);
            Raise(Part<Label>(sum, "lblTeilanl3"), "OnClick");
            Raise(Part<Label>(sum, "lblTeilAnl1"), "OnClick");
            Assert.Equal(Key("ButtonWeiter"), lNext.Text);

            // Two Next clicks from page 1 reach page 3, where the link reads Close.
            Raise(lNext, "OnClick");
            Raise(lNext, "OnClick");
            Assert.True(Part<SummaryPanel>(sum, "summaryPanel3").Visible && !Part<SummaryPanel>(sum, "summaryPanel1").Visible);
            Assert.Equal(Key("LabelClose"), lNext.Text);
            // Back moves from summary page 3 to page 2 and then to page 1, and the third Back
            // leaves the summary for the last cable page.
            for (int i = 0; i < 3; i++)
            {
                Raise(Part<Label>(sum, "labelBack"), "OnClick");
            }
            Assert.Equal(Key("ButtonWeiter"), lNext.Text);
            Assert.True(InFront(form.kabelBer3));
            // Going back keeps each cable page's own length.
            Raise(Part<Label>(form.kabelBer3, "labelClickBack"), "OnClick");
            Assert.Equal("127", form.kabelBer2.ModCableLength.Text);
            Raise(Part<Label>(form.kabelBer2, "labelClickBack"), "OnClick");
            Assert.True(InFront(form.kabelBer1));
            Assert.Equal("12", form.kabelBer1.ModCableLength.Text);

            // A single sub-plant after a larger plant's second tab still shows its page.
            form.SetActView(4);
            Raise(Part<Label>(sum, "lblTeilanl2"), "OnClick");
            Raise(form.Controls.OfType<Overview>().Single().Controls.Find("lblSingleInv", false).Single(), "OnClick");
            ad.singelInvPanel1.singleInverterMatrixControl1.Controls.OfType<MyButton>().First(b => b.Visible).PerformClick();
            form.SetActView(4);
            Assert.True(InFront(sum) && Part<SummaryPanel>(sum, "summaryPanel1").Visible);
            Assert.Equal(Key("LabelClose"), lNext.Text);
        }

        [Fact]
        public void F6AndF7SwitchTheBestConfigurationFrame()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            // The key is raised on the inverter combo, then index 0 and the named inverter are
            // selected so that the matrix is rebuilt. The function reports whether any visible
            // cell is marked as the best configuration.
            Func<Keys, bool> press = key =>
            {
                Raise(panel.InverterCombo, "OnKeyDown", new KeyEventArgs(key));
                panel.InverterCombo.SelectedIndex = 0;
                panel.InverterCombo.SelectedItem = panel.InverterCombo.Items.Cast<object>().First(i => i.ToString().StartsWith("Torvavel IG WG 4.0"));
                return panel.singleInverterMatrixControl1.Controls.OfType<MyButton>().Any(b => b.Visible && b.bBestConfig);
            };
            Assert.True(press(Keys.F6));
            Assert.True(Form1.bShowBestconfig);
            Assert.Equal(Key("Msgdkgruen"), messages.Last());
            Assert.False(press(Keys.F7));
            Assert.False(Form1.bShowBestconfig);
        }

        [Fact]
        public void CalculateWithoutModulesOrInvertersGivesTheProgramsMessage()
        {
            // 0 modules gives the first message, and no ticked inverter gives the second; neither
            // leaves a status or a result group.
            ModCalcWith(1, "0");
            Calc();
            Assert.Equal(Key("ErrorBiggerZero"), messages.Last());
            ModCalcWith(1, "30", "none");
            Calc();
            Assert.Equal(Key("ErrorNoInvSel"), messages.Last());
            Assert.True(ad.Enabled && !mc.InvGroup1.Visible);
            Assert.Equal(0u, ad.uiStatus);
        }

        [Fact]
        public void PastedTextInTheModuleCountOrPowerBoxIsRefusedByTheCalculation()
        {
            // Pasted, as typing lets only digits through.
            ModCalcWith(1, "30");
            string strPower = mc.GAPower.Text;
            mc.NumModules.Text = "abc";
            // The power box keeps its text when the module count turns into letters.
            Assert.Equal(strPower, mc.GAPower.Text);
            Calc();
            Assert.Equal(Key("ErrorBiggerZero"), messages.Last());
            // The count is set back to 30 so that the next step fails only on the power.
            mc.NumModules.Text = "30";

            // VDE-AR-N 4105 reads the power before the calculation; the calculate label takes no
            // focus, so the box has not been validated.
            ad.ActiveGuideline = new VdeArN4105Guideline();
            mc.rbPower.Checked = true;
            mc.GAPower.Text = "abc";
            Calc();
            Assert.Equal(Key("ErrorEingabefehler"), messages.Last());
        }

        [Fact]
        public void DirectConnectionWithoutDcBoxKeepsThePageAndCloseEndsTheProgram()
        {
            // More than 6 strings on an inverter that offers no DC-Box 60/12.
            SingelInvPanel panel = ad.singelInvPanel1;
            panel.InverterCombo.SelectedItem = panel.InverterCombo.Items.Cast<object>().First(i => i.ToString().StartsWith("Torvavel R1"));
            // Cell names read "button{modules}y{strings}x", so "button10y8x" splits into "8x" and
            // trims to 8, which is more than 6.
            panel.singleInverterMatrixControl1.Controls.OfType<MyButton>().First(b => b.Visible && int.Parse(b.Name.Split('y')[1].TrimEnd('x')) > 6).PerformClick();
            Raise(panel.lNext, "OnClick");
            ComboBox options = Part<ComboBox>(form.kabelBer1, "cmbConnOptions");
            Assert.True(InFront(form.kabelBer1));
            // The page opens with the first connection option and already shows a drop.
            Assert.Equal(0, options.SelectedIndex);
            Assert.NotEqual("", Part<Label>(form.kabelBer1, "ModDropsPc").Text);

            // Next leads past the unused pages to the summary; its Close asks about saving
            // (answered No) and does not trip over the unused cable pages.
            Raise(Part<Label>(form.kabelBer1, "labelClickNext"), "OnClick");
            Assert.True(InFront(form.summary1));
            Raise(Part<Label>(form.summary1, "lNext"), "OnClick");
            // Close disposes both the form and the summary.
            Assert.True(form.IsDisposed);
            Assert.True(form.summary1.IsDisposed);
        }

        /// <summary>The cable page of a single inverter with the matrix cell of the given modules and strings.</summary>
        private KabelBer CablePageFor(string strInverter, uint uiModules, uint uiStrings)
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            // View 0 returns to the single-inverter panel before the inverter is chosen.
            form.SetActView(0);
            // The trailing space stops the name from matching a longer name that starts with it.
            panel.InverterCombo.SelectedItem = panel.InverterCombo.Items.Cast<object>().First(i => i.ToString().StartsWith(strInverter + " "));
            // For 10 modules and 16 strings the cell is "button10y16x"; First throws if that cell
            // does not exist.
            panel.singleInverterMatrixControl1.Controls.OfType<MyButton>().First(b => b.Name == "button" + uiModules + "y" + uiStrings + "x").PerformClick();
            Raise(panel.lNext, "OnClick");
            return form.kabelBer1;
        }

        [Fact]
        public void StringControl10012OnTwoBoxesSizesTheBoxCableForTheLargerHalf()
        {
            // A-60M 280 (Isc 9.4 A, Impp 8.87 A): 16 strings need two 100/12 boxes.
            KabelBer kb = CablePageFor("Torvavel IG ZWR 500", 10, 16);
            Part<ComboBox>(kb, "cmbConnOptions").SelectedItem = "String Control 100/12";
            // The 16 strings are split evenly, so each of the two boxes takes 8.
            Assert.Equal("8 " + Key("Strings"), Part<Label>(kb, "stringsGak1label").Text);
            // 8 · 8.87 A on each box cable: the thinnest section offered is 35 mm² (below 105 A).
            Assert.Equal("35", Part<ComboBox>(kb, "GakCableSection").Items.Cast<string>().Last());
        }

        [Fact]
        public void DcBoxEntryWithTheVoltageNoteSetsUpTheDcBox()
        {
            KabelBer kb = CablePageFor("Torvavel IG TL E", 17, 1);
            ComboBox options = Part<ComboBox>(kb, "cmbConnOptions");
            options.SelectedItem = "DC Box 60/12 - Umax beachen!";
            bool bBoxUsed;
            int iOption, iPairs;
            string s;
            uint ui, uiNum;
            // Only the box flag and the option index are checked, so s and ui take the unused
            // outputs.
            kb.GetCfgData(out bBoxUsed, out iOption, out s, out s, out s, out iPairs, out ui, out ui, out ui);
            Assert.True(bBoxUsed);
            Assert.Equal(options.SelectedIndex, iOption);
            GAKTypes type;
            kb.GetPictureBoxData(out type, out uiNum, out ui);
            Assert.Equal(GAKTypes.eGAKDCBox6012, type);
            // The single string of this cell is placed on the first box.
            Assert.Equal("1 " + Key("Strings"), Part<Label>(kb, "stringsGak1label").Text);
        }
    }
}
