/*
 * Tests the form's two database updates by raising the click handlers of its FileUpdate and
 * IUpdate controls. The file update applies a pack from the stubs folder, picked through
 * fileToChoose. The internet update goes through a loopback TCP listener that is written into
 * settings.xml as the proxy and serves files from the same folder. Both tests check the merged
 * dataset, and the internet test also checks the message box texts it shows, in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    /// <summary>
    /// The two database updates, started from their Database menu entries with the update files
    /// of the stand-in update server (stubs/update).
    /// </summary>
    public partial class UiTests
    {
        private static string UpdateFile(string name, [CallerFilePath] string here = "")
        {
            // CallerFilePath gives this source file's compile-time path, so the stubs folder is
            // found whatever the working directory.
            return Path.Combine(Path.GetDirectoryName(here), "..", "stubs", "update", "download", "konfigurator", name);
        }

        [Fact]
        public void FileUpdateMergesThePackAndPurgesEmptyManufacturersAndCountries()
        {
            KonfiguratorPC db = form.dsConfigurator;
            // This row and the country below are added with nothing referring to them, so the
            // update's purge should remove them.
            db.Hersteller.AddHerstellerRow("Hersteller X");
            db.Land.AddLandRow("Nowhere");
            fileToChoose = UpdateFile("update11.fdata");

            Raise(form.Controls.Find("FileUpdate", true).Single(), "OnClick");

            // The pack adds this module, changes the system voltage of the next one and removes
            // the third.
            Assert.NotNull(db.Modul.FindByHerstellerIdModulId("Hersteller E", "E 410 Bifacial"));
            Assert.Equal(1500f, db.Modul.FindByHerstellerIdModulId("Hersteller A", "A-60M 280").Systemspannung);
            Assert.Null(db.Modul.FindByHerstellerIdModulId("Hersteller C", "C-aSi 110"));
            Assert.Null(db.Hersteller.FindByHerstellerId("Hersteller X"));
            Assert.Null(db.Land.FindByLandId("Nowhere"));
            Assert.Equal("Hersteller A", ad.singelInvPanel1.ManufacturerCombo.Text);
            KonfiguratorPC reread;
            // Reloading from disk proves the merge was saved, not only held in memory; version 11
            // matches update11.fdata.
            form.LoadXmlData(out reread, false);
            Assert.NotNull(reread.WetterDB.FindByLandIdOrtName("Switzerland", "Zürich"));
            Assert.Equal(11ul, reread.DBVersion[0].Version);
        }

        [Fact]
        public void InternetUpdateFetchesTheNewerPackThroughTheProxyThenFindsNothingNew()
        {
            // A listener in the proxy's place answers with the stand-in server's files.
            var requests = new List<string>();
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint for
            // the settings row.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            // This runs as a background thread so it does not keep the test process alive, and it
            // serves one connection at a time.
            new Thread(() => { while (true) Serve(proxy.AcceptTcpClient(), requests); }) { IsBackground = true }.Start();
            var settings = new Settings();
            settings.Internetsettings.AddInternetsettingsRow("", true, true, true, "127.0.0.1", ((IPEndPoint)proxy.LocalEndpoint).Port.ToString());
            // The settings go into the form's private exe path, found by reflection, so the update
            // reads this proxy.
            settings.WriteXml(typeof(Form1).GetField("strExePath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) + "\\settings.xml", XmlWriteMode.IgnoreSchema);
            var messages = new List<string>();
            dialogs.Tick -= AnswerDialogs;
            dialogs.Tick += (s, e) =>
            {
                // Only unanswered boxes are taken, so each text is recorded once. ToArray copies
                // the list first, because setting DialogResult closes the form while OpenForms
                // would still be enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToArray())
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
            };

            Raise(form.Controls.Find("IUpdate", true).Single(), "OnClick");
            // On the second click the pack is already applied, so NoNewFiles is expected.
            Raise(form.Controls.Find("IUpdate", true).Single(), "OnClick");

            Func<string, string> text = key => StaticMethods.rm.GetString(key, StaticMethods.culture);
            Assert.Equal(new[] { text("UpdateInternetConnectionOK"), text("UpdateDone"), text("UpdateInternetConnectionOK"), text("NoNewFiles") }, messages);
            Assert.NotNull(form.dsConfigurator.WetterDB.FindByLandIdOrtName("Switzerland", "Zürich"));
            // Requests sent through a proxy carry absolute URIs.
            Assert.All(requests, r => Assert.StartsWith("GET http://", r));
        }

        private static void Serve(TcpClient client, List<string> requests)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                var reader = new StreamReader(stream);
                string request = reader.ReadLine();
                // Header lines are skipped up to the blank line that ends the request head.
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                requests.Add(request);
                byte[] body = File.ReadAllBytes(UpdateFile(Path.GetFileName(request.Split(' ')[1])));
                // Content-Length marks where the body ends, and disposing the client closes the
                // connection.
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
