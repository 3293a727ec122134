using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche.Tests
{
    /// <summary>
    /// Starts the program (<see cref="Start"/>) on a fresh data folder, as Form1 joins its parts.
    /// A timer answers each showing of a dialog once, as a user would: the disclaimer is accepted, message
    /// boxes are recorded in <see cref="messages"/> and answered with the button named
    /// <see cref="answer"/> (else closed), Mono's file dialog takes <see cref="fileToChoose"/>,
    /// any other dialog goes to <see cref="OnDialog"/>.
    /// </summary>
    public abstract class ProgramFixture : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));
        protected readonly Timer dialogs = new Timer { Interval = 100 };
        protected readonly List<string> messages = new List<string>();
        private readonly List<Form> handled = new List<Form>();
        protected Form1 form;
        protected string fileToChoose;
        protected string answer = "No";

        protected ProgramFixture()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            dialogs.Tick += AnswerDialogs;
            dialogs.Start();
        }

        public void Dispose()
        {
            dialogs.Stop();
            form.Dispose();
            // libgdiplus can corrupt its heap when the finalizer thread frees fonts while the UI
            // thread draws (seen: the test host aborting in GdipDeleteFont); this test's GDI+
            // objects are freed here, before the next test draws. test.runsettings keeps the GC
            // from running often inside a test.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        protected void Start()
        {
            handled.Clear();
            form = new Form1();
            form.Show();
            Application.DoEvents();
        }

        protected AnlageDim Ad
        {
            get { return form.Controls.OfType<AnlageDim>().Single(); }
        }

        /// <summary>Whether view is the page in front of the sizing, cable and summary pages.</summary>
        protected bool InFront(Control view)
        {
            Control[] views = { Ad, form.kabelBer1, form.kabelBer2, form.kabelBer3, form.summary1 };
            return views.OrderBy(v => form.Controls.GetChildIndex(v)).First() == view;
        }

        protected virtual void OnDialog(Form f)
        {
        }

        protected void AnswerDialogs(object sender, EventArgs e)
        {
            handled.RemoveAll(f => !f.Visible); // a dialog shown again is answered again
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != form && !handled.Contains(f)).ToArray())
            {
                handled.Add(f);
                if (f is Disclaimer)
                {
                    ((Disclaimer)f).SetCheckBoxes(true, true);
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == answer);
                    if (b != null) b.PerformClick(); else f.Close();
                }
                else if (f.GetType().Name == "DialogForm" && fileToChoose != null)
                {
                    // Mono's file dialog: type the name and accept.
                    All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileToChoose;
                    ((Button)f.AcceptButton).PerformClick();
                }
                else
                {
                    OnDialog(f);
                }
            }
        }

        protected static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        protected static void Raise(Control control, string onEvent, EventArgs e = null)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e ?? EventArgs.Empty });
        }

        protected static string Key(string key)
        {
            return StaticMethods.rm.GetString(key, StaticMethods.culture);
        }

        protected static void WaitFor(Func<bool> done, int iSeconds = 120)
        {
            DateTime end = DateTime.Now.AddSeconds(iSeconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
            }
        }
    }
}
