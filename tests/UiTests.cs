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
    /// The main window's parts as Form1 joins them, on the shipped data. Each test starts the
    /// program on a fresh data folder; a timer answers the modal dialogs (disclaimer, message
    /// boxes, file dialogs) the way a user would.
    /// </summary>
    public partial class UiTests : IDisposable
    {
        private readonly Timer dialogs = new Timer { Interval = 100 };
        private readonly Form1 form;
        private readonly AnlageDim ad;
        private readonly Overview overview;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "uitests-" + Guid.NewGuid().ToString("N"));
        private string fileToChoose;
        private bool printDialogShown;
        private string inverterInfoShown;
        private string addedModuleTL;

        public UiTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            dialogs.Tick += AnswerDialogs;
            dialogs.Start();
            form = new Form1();
            form.Show();
            Application.DoEvents();
            ad = form.Controls.OfType<AnlageDim>().Single();
            overview = form.Controls.OfType<Overview>().Single();
        }

        public void Dispose()
        {
            dialogs.Stop();
            form.Dispose();
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is Disclaimer)
                {
                    ((Disclaimer)f).SetCheckBoxes(true, true);
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is InverterInfo)
                {
                    inverterInfoShown = f.Controls.Find("labelInvName", true)[0].Text;
                    f.Close();
                }
                else if (f.GetType().Name == "DialogForm" && fileToChoose != null)
                {
                    // Mono's file dialog: type the name and accept.
                    AllControls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileToChoose;
                    ((Button)f.AcceptButton).PerformClick();
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    // The print dialog; there is no printer here, so it is cancelled.
                    printDialogShown = true;
                    f.Close();
                }
                else if (f is AddChModule)
                {
                    addedModuleTL = ((AddChModule)f).cobx_TLcompatible.Text;
                    ((AddChModule)f).buttonOK_Click(null, EventArgs.Empty);
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    f.Close();
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        private static void Raise(Control control, string onEvent)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private Control OverviewPart(string name)
        {
            return overview.Controls.Find(name, false).Single();
        }

        private bool InFront(Control view)
        {
            Control[] views = { ad, form.kabelBer1, form.kabelBer2, form.kabelBer3, form.summary1 };
            return views.OrderBy(v => form.Controls.GetChildIndex(v)).First() == view;
        }

        private void PickMatrixCell()
        {
            MyButton cell = ad.singelInvPanel1.singleInverterMatrixControl1.Controls.OfType<MyButton>().First(b => b.Visible);
            cell.PerformClick();
        }

        [Fact]
        public void SingleInverterSizingFillsTheMatrixAndACellGivesItsResults()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            panel.singleInverterMatrixControl1.ClearButtons();
            panel.labelUoc.Text = "";
            panel.LocationCombo.SelectedIndex = panel.LocationCombo.Items.Count - 1;
            Assert.Contains(panel.singleInverterMatrixControl1.Controls.OfType<MyButton>(), b => b.Visible);
            Assert.NotEqual("", panel.labelUoc.Text);
            Assert.Equal(0u, ad.uiStatus);

            PickMatrixCell();

            Assert.Equal(1u, ad.uiStatus);
            Assert.EndsWith(" W", panel.PVPower.Text);
            Assert.Equal((ad.uiPublicModules[0] * ad.uiPublicStrings[0]).ToString(), panel.NumModule.Text);
            Raise(panel.lNext, "OnClick");
            Assert.True(InFront(form.kabelBer1));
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
            DateTime end = DateTime.Now.AddSeconds(60);
            while (ad.uiStatus != 2 && DateTime.Now < end)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void ModuleCalculationFindsACombinationAndLeadsToTheSummary()
        {
            Calculate("30", item => true);

            Assert.Equal(2u, ad.uiStatus);
            Assert.True(ad.modCalc1.InvGroup1.Visible);
            Assert.InRange(ad.uiPublicNumValidInvs, 1u, 3u);
            Raise(OverviewPart("lblStepSummary"), "OnClick");
            Assert.True(InFront(form.summary1));
        }

        [Fact]
        public void ModuleCalculationUnderCosPhiBelowOneRanksByFiniteRatios()
        {
            ad.ActiveGuideline = new BdewGuideline(false, 0.9f);
            Calculate("30", item => item.Text.Contains("IV "));

            var values = (MyTypes.InverterValueStruct[])typeof(ConfigsOfSingleInverter).GetField("InverterValues", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Contains(values, v => v.ulConfigurationValue > BasicConfigAlg.CalcCfgValue(float.PositiveInfinity, 1000));
        }

        [Fact]
        public void InverterWithoutPossibleStringsIsNeverProposed()
        {
            // A high-voltage module: its cold MPP voltage is above the G1's 420 V, not the IG WG 1.3's 500 V.
            KonfiguratorPC.ModulRow m = AnlageDim.dsConfigurator.Modul.FindByHerstellerIdModulId(ad.singelInvPanel1.ManufacturerCombo.Text, ad.singelInvPanel1.ModuleNameCombo.Text);
            m.Voltage_at_MPP = 400;
            m.OpenCircuitVoltage = 420;
            m.Current_at_MPP = 0.5f;
            Calculate("30", item => item.Text == "Torvavel IG WG 1.3" || item.Text == "Torvavel G1");
            Assert.DoesNotContain("G1", ad.modCalc1.InvGroup1.Text + ad.modCalc1.InvGroup2.Text);
        }

        [Fact]
        public void StepBarOffersTheLaterStepsOnlyWithAResult()
        {
            Raise(OverviewPart("lblStepSummary"), "OnClick");
            Assert.True(InFront(ad));
            Raise(OverviewPart("lblStepCalcCable"), "OnClick");
            Assert.True(InFront(ad));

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
            printPanel.printTimer.Enabled = true;
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!printDialogShown && DateTime.Now < end)
            {
                Application.DoEvents();
            }

            Assert.True(printDialogShown);
            Assert.False(printPanel.printTimer.Enabled);
        }

        [Fact]
        public void MenuHeadersOpenTheirPanels()
        {
            foreach (string header in new[] { "lblFile", "lblDB", "lblLanguage", "lblInfo" })
            {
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
            Assert.Equal(panel.InverterCombo.Text.Remove(panel.InverterCombo.Text.IndexOf(" (")), inverterInfoShown);
        }

        [Fact]
        public void ExportedFavouritesImportBack()
        {
            SingelInvPanel panel = ad.singelInvPanel1;
            string fav = panel.ManufacturerCombo.Text + " -- " + panel.ModuleNameCombo.Text;
            if (!panel.cmbModFav.Items.Contains(fav))
            {
                panel.cmbModFav.Items.Add(fav);
                panel.mcBrother.cmbModFav.Items.Add(fav);
            }
            fileToChoose = Path.Combine(dir, "fav.mfav");
            panel.ExportModfavs();
            panel.cmbModFav.Items.Clear();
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
            File.WriteAllText(fileToChoose, File.ReadAllText(fileToChoose).Replace("A-60M 280", "A-60M 999"));

            form.OpenFavdataFile();

            Assert.Equal(StaticMethods.rm.GetString("JA", StaticMethods.culture), addedModuleTL);
            Assert.True(AnlageDim.dsConfigurator.Modul.Cast<KonfiguratorPC.ModulRow>().Single(m => m.ModulId.Contains("A-60M 999")).TL_compatible);
        }
    }
}
