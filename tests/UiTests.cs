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
    public class UiTests : IDisposable
    {
        private readonly Timer dialogs = new Timer { Interval = 100 };
        private readonly Form1 form;
        private readonly AnlageDim ad;
        private readonly Overview overview;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "uitests-" + Guid.NewGuid().ToString("N"));
        private string fileToChoose;
        private bool printDialogShown;
        private string inverterInfoShown;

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

        [Fact]
        public void ModuleCalculationFindsACombinationAndLeadsToTheSummary()
        {
            Raise(OverviewPart("lblModCalc"), "OnClick");
            foreach (ListViewItem item in ad.modCalc1.GRInvListView.Items)
            {
                item.Checked = true;
            }
            ad.modCalc1.NumModules.Text = "30";
            ad.modCalc1.ClickCalc(null, EventArgs.Empty);
            DateTime end = DateTime.Now.AddSeconds(60);
            while (ad.uiStatus != 2 && DateTime.Now < end)
            {
                Application.DoEvents();
            }

            Assert.Equal(2u, ad.uiStatus);
            Assert.True(ad.modCalc1.InvGroup1.Visible);
            Assert.InRange(ad.uiPublicNumValidInvs, 1u, 3u);
            Raise(OverviewPart("lblStepSummary"), "OnClick");
            Assert.True(InFront(form.summary1));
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
    }
}
