/*
 * Installs checked update packages into the file database and restarts the application once they
 * all succeed. Each package is either downloaded on a worker thread to a temp file, while the UI
 * thread polls `_tmpFilename` and pumps messages, or taken straight from a source folder. It is
 * then unpacked entry by entry, and image entries get resized cache copies. The registry under
 * `Updates\<package>` records the extracted files and, after a package succeeds, its version, date
 * and name. `LoadList` reads those versions back. `_stopUpdate`, set by Cancel or by declining
 * after a cache error, ends the loop between packages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ICSharpCode.SharpZipLib.Zip;

namespace Aldevia.LabelPrint.Forms
{
    public partial class Updates : KryptonForm
    {
        /// <summary>
        /// When `_source` equals this marker, each item's `Filename` is a URL to download; any
        /// other source is treated as a folder that holds the package files.
        /// </summary>
        internal const String WEB_SOURCE = "UpdateSite";

        #region Internal Class / Delegates

        /// <summary>
        /// `Version` is the offered version and `InstalledVersion` is the one read from the
        /// registry; comparing them decides which rows start checked.
        /// </summary>
        internal class UpdateListItem
        {
            public String Filename { get; set; }
            public String Name { get; set; }
            public float Version { get; set; }
            public float InstalledVersion { get; set; }
            public DateTime Date { get; set; }
        }

        private delegate void SetTextCallback(String text);

        #endregion

        #region Private Members

        /// <summary>
        /// Stays null with the parameterless constructor, and then the list shows no rows.
        /// </summary>
        private List<UpdateListItem> _items;
        private String _source;
        /// <summary>
        /// Read by the update loop and the download wait, and set from `btnCancel_Click` or a
        /// declined cache prompt; the click can only run while `DoEvents` pumps messages.
        /// </summary>
        private Boolean _stopUpdate;
        /// <summary>
        /// Hand-off from `GetWebBasedFile`: empty while waiting, then a temp file path, or text
        /// starting with "Error: " on failure.
        /// </summary>
        private String _tmpFilename;

        #endregion

        #region CTOR

        /// <summary>
        /// Items are copied in name order, so the list rows and the install order follow the names.
        /// </summary>
        internal Updates(List<UpdateListItem> Items, String Source)
            : this()
        {
            _items = new List<UpdateListItem>(Items.OrderBy(x => x.Name));
            _source = Source;
        }
        private string _updateFile = string.Empty;
        public Updates()
        {
            InitializeComponent();

            _items = null;
            _source = "";
            // A plain-text log of each run, kept in the program's startup folder; writes to it are
            // allowed to fail silently.
            _updateFile = Application.StartupPath + "\\Update.txt";
        }

        #endregion

        #region Load

        private void Updates_Load(object sender, EventArgs e)
        {
            Text = Resources.stringUpdates;
            btnClose.Text = Resources.stringClose;
            btnUpdate.Text = Resources.stringUpdateSelectedItem;
            btnCancel.Text = Resources.stringCancel;

            LoadList();
        }

        #endregion

        #region List Methods

        private void LoadList()
        {
            lstUpdates.Items.Clear();

            // A package with no recorded version reads as 0, so any offered version above 0 counts
            // as newer.
            if (_items != null)
                foreach (var item in _items)
                    item.InstalledVersion = (float)(Library.Registry.GetDecimalValue("", String.Format(@"Updates\{0}\Version", Path.GetFileNameWithoutExtension(item.Filename))) ?? 0);

            if (_items == null)
                return;

            foreach (var item in _items)
            {
                // The installed column uses a three-part format: 1.5 shows as "V:1.50" and 0 shows
                // as "-", which is how a missing install appears.
                var kli = new KryptonListItem(String.Format("{0} (V:{1:0.00})", item.Name, item.Version), String.Format("{0:\\V\\:0.00;0.00;-}", item.InstalledVersion))
                {
                    Tag = item
                };
                var index = lstUpdates.Items.Add(kli);
                // Only rows whose offered version is higher start checked, e.g. 2.0 over an
                // installed 1.5.
                lstUpdates.SetItemChecked(index, (item.Version > item.InstalledVersion));
            }
        }

        #endregion

        #region Update Methods

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            _stopUpdate = false;

            var updateErrors = new StringBuilder();

            // With nothing checked, the method returns before the log is reset or the panels
            // change.
            if (lstUpdates.CheckedIndices.Count <= 0)
                return;

            #region Update Start

           
            // Overwrites the previous run's log.
            try { File.WriteAllText(_updateFile, "Update Started:\r\n"); }
            catch
            {
            }
            SetText(Resources.stringPleaseWait);
            pnlButtons.Visible = false;
            pnlProgress.Visible = true;
            // Forces a repaint now, because the UI thread stays busy in this loop and would not
            // paint the swapped panels otherwise.
            Refresh();

            // Walks rows by index so that `SetItemChecked(i, false)` can untick each finished row;
            // a stop ends the loop before the next package.
            for (var i = 0; i < lstUpdates.Items.Count && !_stopUpdate; i++)
            {
                if (!lstUpdates.GetItemChecked(i))
                    continue;

                var item = (UpdateListItem)((KryptonListItem)lstUpdates.Items[i]).Tag;

                try
                {
                    SetText(String.Format("{0}", item.Name));

                    #region Get File

                    if (_source == WEB_SOURCE)
                    {
                        _tmpFilename = String.Empty;
                        var thr = new Thread(GetWebBasedFile);
                        thr.Start(item.Filename);

                        // `Application.DoEvents()` lets the worker's `SetText` `Invoke` calls and
                        // a Cancel click run while this thread waits for the worker to set
                        // `_tmpFilename`.
                        Application.DoEvents();
                        Thread.Yield();

                        while (_tmpFilename == String.Empty && !_stopUpdate)
                        {
                            Application.DoEvents();
                            Thread.Yield();
                        }

                        // A cancel during download leaves the worker running; its result is not
                        // used.
                        if (_stopUpdate)
                            break;

                        if (_tmpFilename.StartsWith("Error"))
                        {
                            // `Substring(7)` strips the "Error: " prefix, which is seven
                            // characters long.
                            updateErrors.AppendLine(String.Format("{0}: {1}", item.Name, _tmpFilename.Substring(7)));
                            continue;
                        }
                    }
                    else
                        _tmpFilename = Path.Combine(_source, item.Filename);

                    #endregion

                    #region Unzly

                    SetText(String.Format("Unpacking {0}", item.Name));

                    var currentVersion = Library.Registry.GetStringValue("", String.Format(@"Updates\{0}\Version", Path.GetFileNameWithoutExtension(item.Filename)));
                    // The package's whole key is removed before unpacking, so its File entries are
                    // rebuilt from scratch. Until the version is written again, the package reads
                    // as not installed.
                    Library.Registry.DeleteKey("", String.Format(@"Updates\{0}", Path.GetFileNameWithoutExtension(item.Filename)));

                    Thread.Yield();
                    GC.Collect();
                    var fileCount = 0;

                    try
                    {
                        File.AppendAllText(_updateFile, item.Filename + "\r\n");
                    }
                    catch
                    {
                    }
                    using (var stream = new ZipInputStream(File.OpenRead(_tmpFilename)))
                    {
                        ZipEntry theEntry;
                        // Full path with exactly one trailing separator, so that a sibling folder
                        // sharing the name as a prefix, such as Signs2 beside Signs, fails the
                        // check below.
                        var extractFolder = Path.GetFullPath(Path.Combine(Library.Configuration.FileDatabaseLocation, Path.GetFileNameWithoutExtension(item.Filename)))
                                                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

                        while ((theEntry = stream.GetNextEntry()) != null)
                        {
                            string ExtractedFilePath = Path.Combine(Library.Configuration.FileDatabaseLocation, Path.GetFileNameWithoutExtension(item.Filename), theEntry.Name);

                            // An entry such as "../x.png" resolves outside the folder and throws.
                            // The per-package catch then records it; files already written stay on
                            // disk.
                            if (!Path.GetFullPath(ExtractedFilePath).StartsWith(extractFolder, StringComparison.OrdinalIgnoreCase))
                                throw new InvalidDataException(String.Format("Entry {0} lies outside the extraction folder.", theEntry.Name));

                            // Folder entries hold no data; their files' folders are made below.
                            if (theEntry.IsDirectory)
                                continue;

                            SetText(String.Format("Unpacking {0}\r\n{1}", item.Name, Path.GetFileNameWithoutExtension(ExtractedFilePath)));

                            if (!Directory.Exists(Path.GetDirectoryName(ExtractedFilePath)))
                                Directory.CreateDirectory(Path.GetDirectoryName(ExtractedFilePath));

                            // `ZipInputStream.Read` returns only the current entry's data and
                            // gives 0 at its end, so this loop copies one entry in 2048-byte
                            // blocks.
                            using (FileStream streamWriter = File.Create(ExtractedFilePath))
                            {
                                int size = 2048;
                                byte[] data = new byte[size];
                                while (true)
                                {
                                    size = stream.Read(data, 0, data.Length);
                                    if (size <= 0)
                                        break;
                                    streamWriter.Write(data, 0, size);

                                }
                            }
                            Thread.Yield();
                            try
                            {
                                File.AppendAllText(_updateFile, "\t" + ExtractedFilePath + "\r\n");
                            }
                            catch
                            {
                            }
                            // The extension is compared in upper case without the dot, so ".png"
                            // and ".PNG" both match "PNG".
                            var extension = Path.GetExtension(ExtractedFilePath).ToUpper().Trim('.');

                            switch (extension)
                            {
                                case "PNG":
                                case "BMP":
                                case "JPG":
                                case "GIF":
                                    SetText(
                                        String.Format("Creating Cache {0}\r\n{1}", Path.GetFileNameWithoutExtension(item.Filename),
                                                      Path.GetFileNameWithoutExtension(ExtractedFilePath)));

                                    // Passes the entry's path inside the archive, which
                                    // `GenerateCacheImages` rejoins under both the database and
                                    // cache folders.
                                    var cacheError = GenerateCacheImages(theEntry.Name, Path.GetFileNameWithoutExtension(item.Filename));
                                    // Answering anything but Yes sets the stop flag. The entry
                                    // loop does not read the flag, so the rest of this archive is
                                    // still unpacked, and the package's version is not recorded.
                                    if (!String.IsNullOrWhiteSpace(cacheError))
                                        _stopUpdate = (KryptonMessageBox.Show(String.Format("Unable to generate cache for {0}\r\n{1}\r\n\r\nContinue?", Path.GetFileNameWithoutExtension(ExtractedFilePath), cacheError), Resources.stringApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes);

                                    break;
                            }

                            // Each file entry gets the next number, so a package of three files
                            // leaves values "File 0", "File 1" and "File 2" holding their full
                            // paths.
                            Library.Registry.SetStringValue("", String.Format(@"Updates\{0}\File {1}", Path.GetFileNameWithoutExtension(item.Filename), fileCount++), ExtractedFilePath);
                        }
                    }
                    Thread.Yield();
                    GC.Collect();


                    #endregion

                    if (_stopUpdate)
                        break;

                    #region Processe Items

                    #region Version Info

                    // The version is written only after unpacking finishes, so a failed or stopped
                    // package keeps reading as not installed and stays checked after a reload.
                    Library.Registry.SetDecimalValue("", String.Format(@"Updates\{0}\Version", Path.GetFileNameWithoutExtension(item.Filename)), (decimal)item.Version);
                    Library.Registry.SetStringValue("", String.Format(@"Updates\{0}\Date", Path.GetFileNameWithoutExtension(item.Filename)), String.Format("{0:dd/MMM/yyyy HH:mm}", item.Date));
                    Library.Registry.SetStringValue("", String.Format(@"Updates\{0}\Installed", Path.GetFileNameWithoutExtension(item.Filename)), String.Format("{0:dd/MMM/yyyy HH:mm}", DateTime.Now));
                    Library.Registry.SetStringValue("", String.Format(@"Updates\{0}\Name", Path.GetFileNameWithoutExtension(item.Filename)), item.Name);

                    #endregion

                    item.InstalledVersion = item.Version;
                    // Unticking finished rows means that, after a partial failure, only the
                    // packages still to do remain checked.
                    lstUpdates.SetItemChecked(i, false);

                    #endregion
                }
                catch (Exception exception)
                {
                    // A failure is recorded and the loop moves on to the next checked package.
                    updateErrors.AppendLine(String.Format("{0}: {1}", Path.GetFileNameWithoutExtension(item.Filename), exception.Message));
                    try { File.AppendAllText(_updateFile, string.Format("\n{0}: {1}", Path.GetFileNameWithoutExtension(item.Filename), exception.Message)); }
                    catch
                    {
                    }
                }
            }

            #endregion

            pnlButtons.Visible = true;
            pnlProgress.Visible = false;

            // Errors take precedence over a stop; in both cases the list is reloaded from the
            // registry instead of restarting.
            if (updateErrors.Length > 0)
            {
                KryptonMessageBox.Show(
                    String.Format(Resources.stringUpdatesFailed, updateErrors), Resources.stringApplicationTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                LoadList();
                return;
            }

            if (_stopUpdate)
            {
                KryptonMessageBox.Show(Resources.stringUpdateCancelled, Resources.stringApplicationTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                LoadList();
                return;
            }

            // Reached only when every checked package installed without error or stop.
            Application.Restart();
        }

        /// <summary>
        /// Writes a PNG-encoded resized copy of one extracted image for each configured cache size.
        /// It returns null on success or the first exception message. For entry "Signs/Exit.png"
        /// and a 64x64 size, the output is
        /// `&lt;cache&gt;\&lt;archive&gt;\Signs/Exit.png_64x64.cache`.
        /// </summary>
        private string GenerateCacheImages(String filename, String archiveName)
        {
            Image img = null;
            Bitmap cachedImage = null;
            MemoryStream ms = null;
            try
            {
                var path = Path.Combine(Library.Configuration.FileDatabaseCache, archiveName);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                foreach (var imgSize in Library.Configuration.CacheSizes)
                {
                    // The source image is reloaded for every size and disposed at the end of that
                    // pass.
                    img = new Bitmap(Path.Combine(Library.Configuration.FileDatabaseLocation, archiveName, filename));
                    var cacheFilename = String.Format(@"{0}_{1}x{2}.cache", Path.Combine(path, filename), imgSize.Width, imgSize.Height);

                    if (!Directory.Exists(Path.GetDirectoryName(cacheFilename)))
                        Directory.CreateDirectory(Path.GetDirectoryName(cacheFilename));

                    try
                    {
                        File.AppendAllText(@"C:\Temp\Update.txt", "\t\t" + cacheFilename + "\r\n");
                    }
                    catch
                    {
                    }
                    // An existing cache file is kept as ".old"; any older ".old" is deleted first
                    // because `File.Move` fails when the target exists.
                    if (File.Exists(cacheFilename))
                    {
                        if (File.Exists(cacheFilename + ".old"))
                            File.Delete(cacheFilename + ".old");
                        File.Move(cacheFilename, cacheFilename + ".old");
                    }

                    cachedImage = (Bitmap)Library.Image.ImageResize(img, imgSize.Width, imgSize.Height, false);

                    try
                    {
                        ms = new MemoryStream();
                        cachedImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        File.WriteAllBytes(cacheFilename, ms.ToArray());
                    }
                    catch (Exception e)
                    {
                        // Returning here still runs the finally block, which disposes the image,
                        // the resized bitmap and the stream.
                        return e.Message;
                    }
                    try
                    {
                        ms.Dispose();
                    }
                    catch { }
                    try
                    {
                        cachedImage.Dispose();
                    }
                    catch
                    {
                    }
                    try
                    {
                        img.Dispose();
                    }
                    catch
                    {
                    }

                    // Cleared so that the finally block does not dispose them a second time.
                    cachedImage = null;
                    ms = null;

                    GC.Collect();
                }

            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                try
                {
                    if (cachedImage != null)
                        cachedImage.Dispose();
                }
                catch
                {
                }
                if (img != null)
                    try
                    {
                        img.Dispose();
                    }
                    catch
                    { }
                if (ms != null)
                    try
                    {
                        ms.Dispose();
                    }
                    catch
                    { }
            }

            return null;
        }

        /// <summary>
        /// Runs on a worker thread with the package URL as `source`. It streams the response to a
        /// new temp file, then publishes either that path or an "Error: " message through
        /// `_tmpFilename`.
        /// </summary>
        private void GetWebBasedFile(Object source)
        {
            WebRequest request = null;
            WebResponse response = null;
            BinaryWriter tmpFile = null;
            BinaryReader strm = null;
            String tmpFilename = Path.GetTempFileName();
            try
            {
                SetText(String.Format("Getting {0}", Path.GetFileNameWithoutExtension(source.ToString())));
                var uri = new Uri(source.ToString().Trim());

                request = WebRequest.Create(uri);
                response = request.GetResponse();
                tmpFile = new BinaryWriter(File.OpenWrite(tmpFilename));
                strm = new BinaryReader(response.GetResponseStream());

                var bytesRead = 0L;
                // Reads until the byte count reaches the response's announced `ContentLength`; a
                // response that announces no length (-1) writes nothing here.
                while (bytesRead < response.ContentLength)
                {
                    var data = strm.ReadBytes(4096);
                    // A connection closed before the announced length gives no more data.
                    if (data.Length == 0)
                        throw new EndOfStreamException();
                    bytesRead += data.Length;
                    tmpFile.Write(data, 0, data.Length);

                    SetText(String.Format("Getting {0}\r\n{1} of {2}", Path.GetFileNameWithoutExtension(source.ToString()), bytesRead,
                                          response.ContentLength));
                }
                response.Close();
                strm.Dispose();
                tmpFile.Dispose();

                // The path is set only after the writer is disposed, so the UI thread opens a
                // complete, closed file.
                lock (_tmpFilename)
                {
                    _tmpFilename = tmpFilename;
                }
            }
            catch (Exception e)
            {
                if (request != null)
                    try { request.Abort(); }
                    catch { }
                if (tmpFile != null)
                    try { tmpFile.Dispose(); }
                    catch { }
                if (strm != null)
                    try { strm.Dispose(); }
                    catch { }
                if (response != null)
                    try { response.Close(); }
                    catch { }
                // The partial temp file is removed before the error text is published.
                try { File.Delete(tmpFilename); }
                catch { }
                _tmpFilename = String.Format("Error: {0}", e.Message);
            }
        }
        #endregion

        #region Misc Methods

        /// <summary>
        /// Callable from either thread; worker calls are marshalled to the UI thread and block
        /// until it runs them, which it does inside the update loop's `DoEvents` calls.
        /// </summary>
        private void SetText(String text)
        {
            // InvokeRequired required compares the thread ID of the  
            // calling thread to the thread ID of the creating thread.  
            // If these threads are different, it returns true.  
            if (lblInfo.InvokeRequired)
            {
                var d = new SetTextCallback(SetText);
                Invoke(d, new Object[] { text });
            }
            else
            {
                lblInfo.Text = text;
                // Repaints at once, since the UI thread is busy in the update loop and would not
                // repaint on its own.
                lblInfo.Refresh();
            }
        }

        #endregion

        #region Exit Methods

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (KryptonMessageBox.Show(Resources.stringCancelUpdate, Resources.stringApplicationTitle, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Only sets the flag; the download wait notices it at once, and the update loop
            // notices it after the current package.
            _stopUpdate = true;
        }

        #endregion


    }
}
