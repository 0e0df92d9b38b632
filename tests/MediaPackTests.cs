/*
 * Covers installing media packs through the Updates form, both from a local folder and from a web
 * address. It also covers removing a pack from the Printers form and reading the update server's
 * list. Zip builds test packs and Install runs the form over a folder, returning the messages for
 * the checks. The network tests serve on loopback ports picked by the system. Each test removes
 * its registry keys and folders in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Aldevia.LabelPrint.Data;
using Aldevia.LabelPrint.Forms;
using Aldevia.LabelPrint.Library;
using ComponentFactory.Krypton.Toolkit;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using Registry = Aldevia.LabelPrint.Library.Registry;

namespace Aldevia.LabelPrint.Tests
{
    public class MediaPackTests
    {
        /// <summary>
        /// Each entry becomes: empty if its name ends in "/", a 40 × 40 PNG if it ends in ".png",
        /// and the bytes "&lt;Size /&gt;" otherwise. Returns the zip's path.
        /// </summary>
        private static string Zip(string Folder, string Name, params string[] Entries)
        {
            string path = Path.Combine(Folder, Name);
            using (var zip = new ZipOutputStream(File.Create(path)))
                foreach (string entry in Entries)
                {
                    zip.PutNextEntry(new ZipEntry(entry));
                    // Folder entries carry no data, so nothing is written for them.
                    if (entry.EndsWith("/")) continue;
                    byte[] data = Encoding.UTF8.GetBytes("<Size />");
                    if (entry.EndsWith(".png"))
                        using (var bitmap = new Bitmap(40, 40))
                        using (var ms = new MemoryStream())
                        {
                            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            data = ms.ToArray();
                        }
                    zip.Write(data, 0, data.Length);
                }
            return path;
        }

        private static List<string> Install(string Folder, params string[] Packs)
        {
            // Every pack is offered as version 1.5, with the file name also used as its name.
            var items = Packs.Select(p => new Forms.Updates.UpdateListItem { Filename = p, Name = p, Version = 1.5f, Date = DateTime.Now }).ToList();
            using (var ui = new Ui(Ui.Press(DialogResult.OK)))
            using (var updates = new Forms.Updates(items, Folder))
            {
                updates.Show();
                // Every offered pack starts ticked.
                Assert.Equal(Packs.Length, Ui.Get<KryptonCheckedListBox>(updates, "lstUpdates").CheckedIndices.Count);
                Ui.Call(updates, "btnUpdate_Click");
                return ui.Messages;
            }
        }

        [Fact]
        public void PackFromAFolderIsInstalledListedAndRemoved()
        {
            string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "packs-" + Guid.NewGuid())).FullName;
            // A pack is installed under FileDatabaseLocation in a folder named after the zip
            // without its extension.
            string pack = Path.Combine(Configuration.FileDatabaseLocation, "TestSigns");
            // A folder entry, and pictograms in a section folder of their own, as packs may hold them.
            Zip(source, "TestSigns.zip", "SZ-Wide.xml", "TMP-Wide.xml", "IMG-Fire.xml", "fire.png", "Exits/", "Exits/IMG-Exit.xml", "Exits/exit.png");
            try
            {
                // The missing second pack fails and is listed, which also stops the restart.
                var messages = Install(source, "TestSigns.zip", "Missing.zip");
                Assert.Contains("Missing", messages.Single());
                Assert.DoesNotContain("TestSigns", messages.Single());

                // The float 1.5 is recorded as the decimal 1.5.
                Assert.Equal(1.5m, Registry.GetDecimalValue("", @"Updates\TestSigns\Version"));
                Assert.Contains(Path.Combine(pack, "SZ-Wide.xml"), Library.Updates.GetLibrarySizes());
                Assert.Contains(Path.Combine(pack, "TMP-Wide.xml"), Library.Updates.GetLibraryTemplates());
                Assert.Contains("TestSigns", Library.Updates.GetLibraryImageSections());
                // The zip's "Exits/" folder becomes an image section of its own, next to the
                // pack's own section.
                Assert.Contains("Exits", Library.Updates.GetLibraryImageSections());
                // The section's images are the files in the subfolder of the same name inside the
                // pack folder.
                Assert.Equal(new[] { Path.Combine(pack, "Exits", "IMG-Exit.xml") }, Library.Updates.GetLibrarySectionImages("Exits"));
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(Configuration.FileDatabaseCache, "TestSigns")));

                using (var ui = new Ui(Ui.Press(DialogResult.Yes)))
                using (var printers = new Printers(new Data.Size[0]))
                {
                    printers.Show();
                    var installed = Ui.Get<KryptonListBox>(printers, "lstInstalledOptions");
                    // The installed pack is found by its Tag, which holds the pack name.
                    installed.SelectedIndex = installed.Items.Cast<KryptonListItem>().ToList().FindIndex(i => (string)i.Tag == "TestSigns");
                    Ui.Call(printers, "btnDelete_Click");
                    Assert.DoesNotContain("TestSigns", installed.Items.Cast<KryptonListItem>().Select(i => i.Tag));
                }
                // Deleting removes the pack folder, its cache folder and its Version registry
                // value.
                Assert.False(Directory.Exists(pack));
                Assert.False(Directory.Exists(Path.Combine(Configuration.FileDatabaseCache, "TestSigns")));
                Assert.Null(Registry.GetStringValue("", @"Updates\TestSigns\Version"));
            }
            finally
            {
                Registry.DeleteKey("", @"Updates\TestSigns");
                if (Directory.Exists(pack)) Directory.Delete(pack, true);
                Directory.Delete(source, true);
            }
        }

        [Fact]
        public void EntryOutsideThePackFolderIsRefused()
        {
            string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "packs-" + Guid.NewGuid())).FullName;
            // The entry name climbs one level above the pack folder. Extracted as given,
            // Escape/../Escaped.xml would land directly in FileDatabaseLocation.
            Zip(source, "Escape.zip", "../Escaped.xml");
            try
            {
                // The pack fails with a message about the entry lying outside its folder. No file
                // is written and no version is recorded.
                Assert.Contains("outside", Install(source, "Escape.zip").Single());
                Assert.False(File.Exists(Path.Combine(Configuration.FileDatabaseLocation, "Escaped.xml")));
                Assert.Null(Registry.GetStringValue("", @"Updates\Escape\Version"));
            }
            finally
            {
                Registry.DeleteKey("", @"Updates\Escape");
                Directory.Delete(source, true);
            }
        }

        [Fact]
        public void DownloadCutShortIsReportedAndAStoppedOneKeepsTheInstalledVersion()
        {
            // A server that sends ten of the thousand bytes it announces for Short.zip, and never
            // answers for Slow.zip.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // The listener is kept open for the whole test and stopped in finally, which ends the
            // accept loop.
            listener.Start();
            bool slowAsked = false;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        var stream = client.GetStream();
                        var request = new StreamReader(stream).ReadLine();
                        // Any other request, here Slow.zip, sets slowAsked and gets no reply, so
                        // that download waits until cancelled.
                        if (!request.Contains("Short.zip")) { slowAsked = true; continue; }
                        // The header announces 1000 bytes, but the body holds only 10 before the
                        // connection closes.
                        byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 1000\r\nConnection: close\r\n\r\n0123456789");
                        stream.Write(reply, 0, reply.Length);
                        client.Close();
                    }
                }
                catch { }
            }) { IsBackground = true }.Start();
            string site = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)listener.LocalEndpoint).Port);
            // Slow is already installed at version 1, so the check below can see whether the
            // cancel left that version in place.
            Registry.SetDecimalValue("", @"Updates\Slow\Version", 1m);
            var items = new[] { "Short.zip", "Slow.zip" }.Select(p => new Forms.Updates.UpdateListItem { Filename = site + p, Name = p, Version = 1.5f, Date = DateTime.Now }).ToList();
            try
            {
                using (var ui = new Ui(Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK)))
                using (var updates = new Forms.Updates(items, Forms.Updates.WEB_SOURCE))
                using (var stop = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    updates.Show();
                    // Cancelled while Slow.zip downloads, or after half a minute.
                    var started = DateTime.Now;
                    // A Windows Forms timer ticks only while messages are pumped, so the cancel
                    // reaches the form only if the update pumps messages while it downloads.
                    stop.Tick += (s, e) => { if (slowAsked || DateTime.Now - started > TimeSpan.FromSeconds(30)) { stop.Stop(); Ui.Call(updates, "btnCancel_Click"); } };
                    stop.Start();
                    Ui.Call(updates, "btnUpdate_Click");
                    // The cut-short download is reported by file name, as "Short.zip: " followed
                    // by the error.
                    Assert.Contains("Short.zip: ", ui.Messages[1]);
                }
                // The stopped download leaves the installed version at 1 and not 1.5.
                Assert.Equal(1m, Registry.GetDecimalValue("", @"Updates\Slow\Version"));
            }
            finally
            {
                Registry.DeleteKey("", @"Updates\Slow");
                listener.Stop();
            }
        }

        [Fact]
        public void UpdateServerListIsReadAndAListWithNoValidLineReported()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The port is chosen as in the other tests and then handed to HttpListener.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string list = null;
            var server = new HttpListener();
            server.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            server.Start();
            new Thread(() =>
            {
                // Stopping the server makes GetContext throw. The catch swallows it and the loop
                // ends because IsListening is now false.
                while (server.IsListening)
                    try
                    {
                        var context = server.GetContext();
                        // Only the language-neutral list is served, so the program falls back to it.
                        byte[] body = context.Request.Url.AbsolutePath == "/list.upd" ? Encoding.ASCII.GetBytes(list) : new byte[0];
                        // Any other path gets 404 with an empty body.
                        context.Response.StatusCode = body.Length > 0 ? 200 : 404;
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch { }
            }) { IsBackground = true }.Start();

            // The current server setting is kept so the finally block can restore it.
            string server0 = Registry.GetStringValue("", "Update Server");
            Registry.SetStringValue("", "Update Server", string.Format("http://127.0.0.1:{0}/list.upd", port));
            string encrypted = Path.GetTempFileName();
            try
            {
                // The list's last line has no line break after it.
                Misc.SaveEncryptedFile(Encoding.UTF8.GetBytes("# packs\nnot a pack\nhttp://127.0.0.1/Web.zip\t2.05\t20261201 0900"), encrypted);
                // The first four bytes of the encrypted file are dropped and the rest is served as
                // Base64 text.
                list = Convert.ToBase64String(File.ReadAllBytes(encrypted).Skip(4).ToArray());
                string[] listed = null;
                // When an Updates form opens, its list items are recorded as text and the form is
                // closed.
                using (var ui = new Ui(Ui.Press(DialogResult.Yes), f => { if (f is Forms.Updates) listed = Ui.Get<KryptonCheckedListBox>(f, "lstUpdates").Items.Cast<object>().Select(i => i.ToString()).ToArray(); f.Close(); }))
                using (var printers = new Printers(new Data.Size[0]))
                    Ui.Call(printers, "btnUpdate_Click");
                // The comment line and "not a pack" are skipped. The valid line shows as "Web
                // (V:2.05)", its name taken from the file name without ".zip", even though it ends
                // without a line break.
                Assert.Equal(new[] { "Web (V:2.05)" }, listed);

                Misc.SaveEncryptedFile(Encoding.UTF8.GetBytes("# packs\nnot a pack\n"), encrypted);
                list = Convert.ToBase64String(File.ReadAllBytes(encrypted).Skip(4).ToArray());
                using (var ui = new Ui(Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK)))
                using (var printers = new Printers(new Data.Size[0]))
                {
                    Ui.Call(printers, "btnUpdate_Click");
                    // A list with no valid line is reported with stringUnableToFindUpdate as the
                    // second message.
                    Assert.Equal(Resources.stringUnableToFindUpdate, ui.Messages[1]);
                }
            }
            finally
            {
                // Restores the old server address, or an empty string if there was none.
                Registry.SetStringValue("", "Update Server", server0 ?? "");
                server.Stop();
                File.Delete(encrypted);
            }
        }
    }
}
