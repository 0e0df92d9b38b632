/*
 * Checks the audit record a job writes while a sign is made, printed and cleared, and how pending
 * audit files are handled when the upload setting is off or on. The first test takes a new sign
 * through to a print preview and reads the XML file named after the job reference. The second test
 * starts a local FTP server, switches the settings through AppSettings and calls ProcessAuditFiles
 * after each change. Both tests look for the files under AuditFolder, so it must match the folder
 * the program writes to.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Aldevia.LabelPrint.Library;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace Aldevia.LabelPrint.Tests
{
    public class AuditTests
    {
        /// <summary>
        /// Built from the common application data folder, two resource strings and "audit". Tests
        /// load and delete files here, so any change must match the path the program uses.
        /// </summary>
        private static readonly string AuditFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Resources.stringLicenseCo, Resources.stringApplicationTitle, "audit");

        /// <summary>
        /// Sets the app settings the program reads. Mono neither refreshes a section from its file
        /// nor keeps changes to the collection it hands out, so the values go into its loaded
        /// configuration.
        /// </summary>
        private static void AppSettings(string AuditToWebServer, string Server = "", string User = "", string Pass = "")
        {
            // GetField returns null when a runtime has no such private field, and the GetValue
            // call on the next line would then throw NullReferenceException.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var settings = ((System.Configuration.Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            // All five keys are always written. ftpFolder is always "audits", the folder the
            // second test creates under the server root. The empty defaults let
            // AppSettings("false") also clear the server and login.
            foreach (var setting in new[] { Tuple.Create("AuditToWebServer", AuditToWebServer), Tuple.Create("ftpServer", Server), Tuple.Create("ftpFolder", "audits"), Tuple.Create("ftpUser", User), Tuple.Create("ftpPass", Pass) })
            {
                // The key is removed first, so it holds only the value given here and not one left
                // by an earlier call.
                settings.Remove(setting.Item1);
                settings.Add(setting.Item1, setting.Item2);
            }
        }

        [Fact]
        public void JobAuditRecordsTheStartChangesPrintsAndClose()
        {
            using (var main = new MainWindow())
            {
                var job = WizardTests.NewSign(main);
                // The audit file is named after the job reference plus ".audit".
                string file = Path.Combine(AuditFolder, job.Reference + ".audit");
                main.Call("btnElementsComplete_Click");
                ((CheckBox)main.Get<Control>("pnlPrinterPanels").Controls.Find("check_0_0", true)[0]).Checked = true;
                // PreviewPrintController draws the pages in memory, so nothing is sent to a
                // printer.
                main.Get<PrintDocument>("printDoc").PrintController = new PreviewPrintController();
                main.Get<KryptonCheckButton>("btnPrint").Checked = true;

                // The file is read back from disk, so the print must already have written it.
                var audit = XElement.Load(file);
                Assert.NotEqual(DateTime.MinValue, (DateTime)audit.Attribute("Started"));
                Assert.Equal("Oblong 90 x 50mm", (string)audit.Element("JobInformation").Element("Size").Element("LabelName"));
                Assert.Equal("Portrait", (string)audit.Element("JobInformation").Element("Orientation"));
                Assert.Single(audit.Element("Printed").Elements());
                // Casting a missing attribute to DateTime throws, so "Closed" must exist before
                // the job is closed and hold MinValue until then.
                Assert.Equal(DateTime.MinValue, (DateTime)audit.Attribute("Closed"));

                // A worker that is not running keeps the welcome step from uploading the file away.
                typeof(frmMain).GetField("thrAudit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main.Form, new Thread(() => { }));
                using (new Ui(Ui.Press(DialogResult.Yes)))
                    main.Call("btnClearJob_Click");
                // The file is read again because the close writes to disk, not to the element
                // loaded earlier.
                Assert.NotEqual(DateTime.MinValue, (DateTime)XElement.Load(file).Attribute("Closed"));
                // The stubbed worker leaves the file in place, so it is removed here to keep the
                // folder free for other runs.
                File.Delete(file);
            }
        }

        [Fact]
        public void AuditFilesAreDeletedAndUploadedOnlyWhenTheSettingAsks()
        {
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid())).FullName;
            Directory.CreateDirectory(Path.Combine(root, "audits"));
            // Port 0 makes the system pick a free port. The listener stops at once so that the FTP
            // server can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The FTP stand-in: Debian's pyftpdlib on this machine, with one user.
            var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -u audit -P secret -w -d \"{1}\"", port, root)) { UseShellExecute = false });
            try
            {
                using (var main = new MainWindow())
                {
                    // Each call starts a new Job, so each audit file has its own reference. The
                    // path is returned for the checks.
                    Func<string> audit = () => { var job = new Job(); job.StartJob(); return Path.Combine(AuditFolder, job.Reference + ".audit"); };

                    AppSettings("false", "127.0.0.1:" + port, "audit", "secret");
                    string kept = audit();
                    // With AuditToWebServer "false", processing deletes the file and uploads
                    // nothing.
                    main.Call("ProcessAuditFiles");
                    Assert.False(File.Exists(kept));
                    Assert.Empty(Directory.GetFiles(Path.Combine(root, "audits")));

                    AppSettings("true", "127.0.0.1:" + port, "audit", "secret");
                    string sent = audit();
                    // The text is read before processing, because processing removes the file.
                    string text = File.ReadAllText(sent);
                    // The server may not be listening yet, and the TcpClient constructor throws
                    // SocketException until it is. This waits at most 50 × 100 ms, about 5
                    // seconds.
                    for (int i = 0; i < 50; i++)
                        try { using (new TcpClient("127.0.0.1", port)) break; }
                        catch (SocketException) { Thread.Sleep(100); }
                    main.Call("ProcessAuditFiles");
                    Assert.False(File.Exists(sent));
                    // The upload keeps the file name and its exact text inside the "audits"
                    // folder.
                    Assert.Equal(text, File.ReadAllText(Path.Combine(root, "audits", Path.GetFileName(sent))));
                }
            }
            finally
            {
                // Resets the setting to "false" with empty server details, so later tests do not
                // try to upload.
                AppSettings("false");
                ftp.Kill();
                Directory.Delete(root, true);
            }
        }
    }
}
