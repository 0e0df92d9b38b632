/*
 * Backs a borderless settings dialog with three tabs: the default printer and which media types to
 * include, sign bleed, border offset and save folder, and a library of installed packs. Load fills
 * the lists from the installed printers, the Sizes passed in and the registry. Save Settings
 * checks that the save folder can be written before anything goes to Configuration or the
 * registry. Updates come from a server or a local file, are decoded by Misc.DecodeUpdateData,
 * parsed into items and handed to the Updates dialog. The image database button writes an
 * encrypted A4 PDF catalogue with one page per image section, using fonts and section state kept
 * in fields between the click handler and the drawing helpers.
 */
using ComponentFactory.Krypton.Toolkit;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Aldevia.LabelPrint.Data;
using Aldevia.LabelPrint.Library;
using RealUnits;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Aldevia.LabelPrint.Forms
{
    public class Printers : Form
    {
        /// <summary>
        /// Fixed culture for parsing update lists, so a version such as 1.05 and a date in the
        /// yyyyMMdd HHmm form read the same whatever the user's regional settings are.
        /// </summary>
        private CultureInfo _updateCulture = new CultureInfo("en-gb");
        /// <summary>
        /// The font fields are set at the start of each image database run and read by the
        /// CreateCell overloads, which compare them by reference to choose centred text.
        /// </summary>
        private iTextSharp.text.Font _fontLarge;
        private iTextSharp.text.Font _fontSmall;
        private iTextSharp.text.Font _fontWhite;
        private iTextSharp.text.Font _fontSmallWhite;
        /// <summary>
        /// Sorted, de-duplicated section names filled by LoadImageSection; DrawSectionContent reads
        /// the entry at _currentSection, so the index must be set before each call.
        /// </summary>
        private string[] _sections;
        private int _currentSection;
        /// <summary>
        /// Footer bitmap from the resources; it goes into the PDF only when it is wider than two
        /// inches.
        /// </summary>
        private Bitmap _footerBack;

        /// <summary>
        /// Media sizes given by the caller; when null the media type list and its label are hidden
        /// on load.
        /// </summary>
        private Data.Size[] _sizes;

        private IContainer components = null;
        private KryptonListBox lstPrinters;
        private KryptonButton btnDefault;
        private KryptonButton btnClose;
        private PrintDocument printDocument1;
        private KryptonNumericUpDown txtBleed;
        private KryptonLabel lblFloodArea;
        private KryptonLabel lblSavedSignLocation;
        private KryptonTextBox txtSavePath;
        private ButtonSpecAny btnSelectSavePath;
        private KryptonCheckedListBox lstMediaTypes;
        private KryptonLabel lblDefaultPrinter;
        private KryptonLabel lblMediaTypes;
        private KryptonLabel lblBorderOffset;
        private KryptonNumericUpDown txtBorder;
        private TabControl tabControl1;
        private TabPage pgPrinter;
        private TabPage pgPrint;
        private TabPage pgLibrary;
        private KryptonButton btnUpdate;
        private KryptonButton btnDelete;
        private KryptonListBox lstInstalledOptions;
        private KryptonButton btnImageDatabase;

        /// <summary>
        /// Sizes may be null; it is stored before the controls are built because Printers_Load
        /// reads it.
        /// </summary>
        public Printers(Data.Size[] Sizes)
        {
            _sizes = Sizes;
            InitializeComponent();
            BackgroundImage = Resources.bitmapBoxBackground;
        }

        private void LoadInstalledOptions()
        {
            // Each subkey under Updates stands for one installed pack, with Version, Date and
            // Installed values below it; a null result leaves the list empty.
            string[] sKeys = Registry.GetKeys("", "Updates");
            lstInstalledOptions.Items.Clear();
            if (sKeys == null) return;
            foreach (string s in sKeys)
            {
                Decimal? d = Registry.GetDecimalValue("", string.Format("Updates\\{0}\\Version", s));
                string dt = Registry.GetStringValue("", string.Format("Updates\\{0}\\Date", s));
                string inst = Registry.GetStringValue("", string.Format("Updates\\{0}\\Installed", s));
                // A subkey with no readable Version is left out of the list.
                if (d != null)
                {
                    // Mono's registry gives key names in lower case; the pack's folder keeps the case
                    // it was installed with, and removing the pack needs that name.
                    string pack = Directory.Exists(Configuration.FileDatabaseLocation) ? Directory.GetDirectories(Configuration.FileDatabaseLocation).Select(Path.GetFileName).FirstOrDefault(x => string.Equals(x, s, StringComparison.OrdinalIgnoreCase)) ?? s : s;
                    // The text shows the name with two decimals, so version 1.5 of a pack reads
                    // "Pack: V1.50"; Tag keeps the folder name that btnDelete_Click needs.
                    KryptonListItem li = new KryptonListItem(string.Format("{0}: V{1:0.00}", pack, d.Value), string.Format("Installed: {0}", inst));
                    li.Tag = pack;
                    lstInstalledOptions.Items.Add(li);
                }
            }
        }

        private void Printers_Load(object sender, EventArgs e)
        {
            // Clips the window to the shape from Configuration; together with the transparency key
            // this gives the borderless form its outline.
            Region = Configuration.BoxBackgroundRegion;
            pgLibrary.Text = Resources.stringMediaLibrary;
            pgPrinter.Text = Resources.stringPrinterMedia;
            pgPrint.Text = Resources.stringSignDetails;
            btnClose.Text = Resources.stringClose;
            btnDefault.Text = Resources.stringSaveSettings;
            lblDefaultPrinter.Text = Resources.stringDefaultPrinter;
            lblMediaTypes.Text = Resources.stringMediaTypes;
            lblFloodArea.Text = Resources.stringBleedArea;
            lblBorderOffset.Text = Resources.stringBorderOffset;
            lblSavedSignLocation.Text = Resources.stringSavedSigns;
            btnImageDatabase.Text = Resources.stringImageDBDocument;
            btnDelete.Text = Resources.stringDelete;
            btnUpdate.Text = Resources.stringUpdate;

            LoadInstalledOptions();

            // Clears the selection before the items go, then remembers the index of the configured
            // printer while the list is rebuilt.
            lstPrinters.SelectedIndex = -1;
            lstPrinters.Items.Clear();
            int iSelIndex = -1;
            var defPrinter = Configuration.DefaultPrinter;
            // Both sides are upper-cased so the match ignores case; with no configured printer
            // nothing matches and nothing is selected.
            if (defPrinter != null) defPrinter = defPrinter.ToUpper();
            foreach (string s in PrinterSettings.InstalledPrinters)
            {
                // Items.Add returns the new index, which is kept only for the configured printer.
                if (s.ToUpper() == defPrinter)
                    iSelIndex = lstPrinters.Items.Add(s);
                else
                    lstPrinters.Items.Add(s);
            }

            if (_sizes != null)
            {
                // Several sizes can share a media type, so each type is listed once.
                var mediaTypes = (from x in _sizes select x.MediaType).Distinct().ToArray();

                foreach (string st in mediaTypes)
                {
                    KryptonListItem li = new KryptonListItem(st);
                    int iAdded = lstMediaTypes.Items.Add(li);
                    // A type with no stored value starts checked; only an explicit false leaves it
                    // unchecked.
                    bool? inc = Registry.GetBooleanValue("", "Include Media Type " + st);
                    lstMediaTypes.SetItemChecked(iAdded, inc == null || inc.Value);
                }
            }
            else
            {
                lblMediaTypes.Visible = lstMediaTypes.Visible = false;
            }

            // Setting the selection raises lstPrinters_SelectedIndexChanged, which enables Save
            // Settings.
            if (iSelIndex >= 0) lstPrinters.SelectedIndex = iSelIndex;
            txtBleed.Value = Configuration.BleedArea;
            txtBorder.Value = Configuration.BorderOffset;
            txtSavePath.Text = Configuration.SaveLocation;
        }

        private void lstPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save Settings stays disabled until a printer is chosen.
            btnDefault.Enabled = lstPrinters.SelectedIndex >= 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // In admin-only mode, closing without a printer or save folder needs confirmation;
            // otherwise the dialog closes as cancelled.
            if (Program.adminOnly && (lstPrinters.SelectedIndex < 0 || String.IsNullOrWhiteSpace(txtSavePath.Text)))
            {
                if (KryptonMessageBox.Show(Resources.stringCloseNoSetup, Resources.stringApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    Close();
                }
                else
                {
                    // None keeps the form open after the user declines, so setup can continue.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Checks run in order: printer chosen, folder given, folder present or creatable, folder
        /// writable; the first failure shows a warning and returns with nothing saved.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (lstPrinters.SelectedIndex < 0)
            {
                KryptonMessageBox.Show(Resources.stringSelectPrinter, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtSavePath.Text))
            {
                KryptonMessageBox.Show(Resources.stringSaveLocation, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSavePath.Focus();
                return;
            }

            if (!Directory.Exists(txtSavePath.Text))
            {
                try { Directory.CreateDirectory(txtSavePath.Text); }
                catch (Exception et)
                {
                    KryptonMessageBox.Show(Resources.stringLocationNoExist + et.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSavePath.Focus();
                    return;
                }
            }

            // A new GUID names the probe file so it cannot clash with an existing file; it is
            // written and deleted to prove the folder accepts writes.
            string path = Path.Combine(txtSavePath.Text, Guid.NewGuid().ToString());
            try
            {
                TextWriter tw = File.CreateText(path);
                tw.WriteLine("Test");
                tw.Close();
                File.Delete(path);
            }
            catch (Exception et)
            {
                KryptonMessageBox.Show(Resources.stringUnableToCreateTest + et.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSavePath.Focus();
                return;
            }

            // Only reached after every check passed; SaveImagePath is cleared alongside the new
            // settings.
            Configuration.DefaultPrinter = lstPrinters.SelectedItem.ToString();
            Configuration.SaveImagePath = "";
            Configuration.BleedArea = txtBleed.Value;
            Configuration.BorderOffset = txtBorder.Value;
            Configuration.SaveLocation = txtSavePath.Text;
            // Each media type's checked state goes to the registry under the same value name
            // Printers_Load reads it from.
            for (int i = 0; i < lstMediaTypes.Items.Count; i++)
            {
                Registry.SetBooleanValue("", "Include Media Type " + ((KryptonListItem)lstMediaTypes.Items[i]).ShortText, lstMediaTypes.GetItemChecked(i));
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnSelectSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Save File Location";
            fbd.SelectedPath = txtSavePath.Text;
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            txtSavePath.Text = fbd.SelectedPath;
        }

        /// <summary>
        /// Yes checks the update server, No picks a local update file, Cancel does nothing.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DialogResult dr = KryptonMessageBox.Show(Resources.stringCheckForUpdates, Resources.stringApplicationTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            try
            {
                // Returning here skips the list reload below, since nothing changed.
                if (dr == System.Windows.Forms.DialogResult.Cancel) return;
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    PerformInternetUpdate();
                }
                else
                {
                    PerformMediaUpdate();
                }
            }
            catch (Exception et)
            {
                // Any failure in either update path ends here, including the FileNotFoundException
                // raised when no server response was usable.
                KryptonMessageBox.Show(string.Format(Resources.stringUnableToUpdate, et.Message), Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reloaded after either update path so newly installed packs show.
            LoadInstalledOptions();
        }

        /// <summary>
        /// Tries a language-specific update list first, then the plain one, decodes the download,
        /// parses it line by line and shows the usable entries in the Updates dialog.
        /// </summary>
        private string PerformInternetUpdate()
        {
            // The server address comes from the registry value Update Server.
            string updatesite = Registry.GetStringValue("", "Update Server");
            WebRequest swr = null;
            var resultBuilder = new StringBuilder();

            try
            {
                Cursor = Cursors.WaitCursor;
                // Puts the two-letter language code before the extension, so with French as the
                // current culture updates.txt becomes updates-fr.txt.
                string path = string.Format("{0}-{1}{2}", updatesite.Substring(0, updatesite.Length - Path.GetExtension(updatesite).Length), Application.CurrentCulture.TwoLetterISOLanguageName, Path.GetExtension(updatesite));
                Uri uri = new Uri(path);
                WebResponse sr = null;
                swr = WebRequest.Create(uri);
                try
                {
                    sr = swr.GetResponse();
                    // A response from a different URI than the one asked for, such as after a
                    // redirect, counts as missing, so the next address is tried.
                    if (!sr.ResponseUri.Equals(uri))
                    {
                        try { sr.Close(); }
                        catch { }
                        sr = null;
                    }
                }
                catch { sr = null; }
                // Falls back to the address without the language code when the language-specific
                // list was missing or redirected.
                if (sr == null)
                {
                    uri = new Uri(updatesite);
                    swr = WebRequest.Create(uri);
                    try
                    {
                        sr = swr.GetResponse();
                        if (!sr.ResponseUri.Equals(uri))
                        {
                            try { sr.Close(); }
                            catch{}
                            sr = null;
                        }
                    }
                    catch { sr = null; }
                }

                if (sr == null) throw new System.IO.FileNotFoundException();

                // The response is copied in 1024-byte chunks into memory, since the full length is
                // not read up front.
                Byte[] data;
                Byte[] buff = new Byte[1024];
                int len = 0;
                using (Stream br = sr.GetResponseStream())
                using (MemoryStream ms = new MemoryStream())
                {
                    while ((len = br.Read(buff, 0, buff.Length)) > 0)
                    {
                        ms.Write(buff, 0, len);
                    }
                    data = ms.ToArray();
                }

                
                data = Misc.DecodeUpdateData(data);

                // A null result from the decoder means the data could not be used; the user is
                // told and no dialog opens.
                if (data == null)
                {
                    KryptonMessageBox.Show(Resources.stringUnableToProcessUpdate, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                // Line endings are normalised to \n so files saved with Windows, Unix or old Mac
                // endings split the same way.
                string s = Encoding.UTF8.GetString(data).Replace("\r\n", "\n").Replace("\r", "\n");
                string[] lines = s.Split('\n');
                List<Updates.UpdateListItem> items = new List<Updates.UpdateListItem>();
                foreach (string line in lines)
                {
                    // Lines starting with // or # are comments.
                    if (line.StartsWith("//") || line.StartsWith("#")) continue;
                    string[] options = line.Split('\t');
                    // Each usable line holds tab-separated fields: file name, version and date,
                    // then optional language=name fields.
                    if (options.Length < 3 || line.StartsWith("//") || line.StartsWith("#")) continue;
                    string filename = options[0];
                    float version = 0.0f;
                    DateTime date = DateTime.Now;
                    // An entry is kept only when both the version and the date parse; the date
                    // format is yyyyMMdd HHmm, read as UTC.
                    if (float.TryParse(options[1], NumberStyles.Any, _updateCulture, out version) && DateTime.TryParseExact(options[2], "yyyyMMdd HHmm", _updateCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AllowInnerWhite | DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite, out date))
                    {
                        // The version is rebuilt from its digits: for "1.05" the whole part gives
                        // 1 and the fraction 5 / 10^2 adds 0.05, giving 1.05.
                        version = int.Parse(options[1].Substring(0, options[1].IndexOf('.') > 0 ? options[1].IndexOf('.') : options[1].Length));
                        if (options[1].IndexOf('.') > 0) version += int.Parse(options[1].Substring(options[1].IndexOf('.') + 1)) / (float)Math.Pow(10,options[1].Substring(options[1].IndexOf('.') + 1).Length);
                        Updates.UpdateListItem uli = new Updates.UpdateListItem()
                        {
                            Filename = filename,
                            Version = version,
                            Date = date
                        };
                        // A field like "fr=Nom" supplies the display name in the current language;
                        // Substring(3) drops the two-letter code and the equals sign. Without one,
                        // the file name without its extension is used.
                        if (options.Count(x => x.StartsWith(Application.CurrentCulture.TwoLetterISOLanguageName + "=")) > 0) uli.Name = options.First(x => x.StartsWith(Application.CurrentCulture.TwoLetterISOLanguageName + "=")).Substring(3);
                        else uli.Name = Path.GetFileNameWithoutExtension(filename);
                        items.Add(uli);
                    }
                }
                if (items.Count > 0)
                {
                    // WEB_SOURCE tells the Updates dialog to fetch the listed files from the
                    // server.
                    Updates up = new Updates(items, Updates.WEB_SOURCE);
                    up.ShowDialog();
                }
                else
                {
                    KryptonMessageBox.Show(Resources.stringUnableToFindUpdate, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                // Aborting the last request releases its connection whether the update succeeded
                // or threw.
                if (swr != null) swr.Abort();
            }

            if (resultBuilder.Length > 0) return resultBuilder.ToString();
            else return null;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removal asks for confirmation first, then deletes the pack folder, its cache folder
            // and its registry key.
            if (lstInstalledOptions.SelectedIndex >= 0)
            {
                KryptonListItem li = (KryptonListItem)lstInstalledOptions.Items[lstInstalledOptions.SelectedIndex];
                if (KryptonMessageBox.Show(string.Format(Resources.stringRemoveThisSign, li.Tag), Resources.stringApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
                // Each step has its own try so a failure in one still lets the others run; the
                // list item goes whatever happened.
                try
                {
                    Misc.RemoveDirectory(Path.Combine(Configuration.FileDatabaseLocation, li.Tag.ToString()));
                }
                catch { }

                try
                {
                    Misc.RemoveDirectory(Path.Combine(Configuration.FileDatabaseCache, li.Tag.ToString()));
                }
                catch { }

                try
                {
                    Registry.DeleteKey("", string.Format("Updates\\{0}", li.Tag));
                }
                catch { }
                lstInstalledOptions.Items.RemoveAt(lstInstalledOptions.SelectedIndex);
            }        
        }

        /// <summary>
        /// Reads an update list the user picks from disk and parses it like the internet update,
        /// with the file's folder as the source for the Updates dialog.
        /// </summary>
        private String PerformMediaUpdate()
        {
            StringBuilder resultBuilder = new StringBuilder();

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AutoUpgradeEnabled = true;
            ofd.CheckFileExists = true;
            ofd.Filter = Resources.stringUpdateFilter;
            ofd.Multiselect = false;
            ofd.ShowHelp = false;
            ofd.Title = "Update Location";
            // Returns null without changes if the user cancels the file dialog.
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                string path = ofd.FileName;
                if (!File.Exists(path))
                {
                    KryptonMessageBox.Show(Resources.stringUnableToFindUpdate, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return "Update not found";
                }

                Byte[] data = File.ReadAllBytes(path);
                data = Misc.DecodeUpdateData(data);

                if (data == null)
                {
                    KryptonMessageBox.Show(Resources.stringUnableToProcessUpdate, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                string s = Encoding.UTF8.GetString(data).Replace("\r\n", "\n").Replace("\r", "\n");
                string[] lines = s.Split('\n');
                List<Updates.UpdateListItem> items = new List<Updates.UpdateListItem>();
                foreach (string line in lines)
                {
                    if (line.StartsWith("//") || line.StartsWith("#")) continue;
                    string[] options = line.Split('\t');
                    if (options.Length < 3 || line.StartsWith("//") || line.StartsWith("#")) continue;
                    string filename = options[0];
                    float version = 0.0f;
                    DateTime date = DateTime.Now;
                    // Here the version keeps the value float.TryParse produced with the en-gb
                    // culture.
                    if (float.TryParse(options[1], NumberStyles.Any, _updateCulture, out version) && DateTime.TryParseExact(options[2], "yyyyMMdd HHmm", _updateCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AllowInnerWhite | DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite, out date))
                    {
                        Updates.UpdateListItem uli = new Updates.UpdateListItem()
                        {
                            Filename = filename,
                            Version = version,
                            Date = date
                        };
                        if (options.Count(x => x.StartsWith(Application.CurrentCulture.TwoLetterISOLanguageName + "=")) > 0) uli.Name = options.First(x => x.StartsWith(Application.CurrentCulture.TwoLetterISOLanguageName + "=")).Substring(3);
                        else uli.Name = Path.GetFileNameWithoutExtension(filename);
                        items.Add(uli);
                    }
                }
                if (items.Count > 0)
                {
                    // The list file's own folder is given as the source, so files named in the
                    // list are looked for beside it.
                    Updates up = new Updates(items, Path.GetDirectoryName(path));
                    up.ShowDialog();
                }
                else
                {
                    KryptonMessageBox.Show(Resources.stringUnableToFindUpdate, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (resultBuilder.Length > 0) return resultBuilder.ToString();
                else return null;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Merges section names from the library with the folder names under Images\Images beside
        /// the executable; either source failing is ignored and just adds nothing.
        /// </summary>
        private void LoadImageSection()
        {
            List<string> sections = new List<string>();
            try
            {
                sections.AddRange(Library.Updates.GetLibraryImageSections());
            }
            catch { }

            try
            {
                sections.AddRange(Directory.GetDirectories(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Images\\Images")).Select(x => Path.GetFileName(x)));
            }
            catch { }
            // Sorted and then de-duplicated, so a section found in both places appears once.
            sections.Sort();
            _sections = sections.Distinct().ToArray();
        }

        /// <summary>
        /// Builds the PDF in a temporary file and only then moves it to the chosen name, so an
        /// unfinished document never replaces the target.
        /// </summary>
        private void btnImageDatabase_Click(object sender, EventArgs e)
        {
            Status stat = new Status();
            string tempFile = Path.GetTempFileName();
            
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = Resources.stringImageDBDocument;
                sfd.AddExtension = true;
                sfd.AutoUpgradeEnabled = true;
                sfd.CheckPathExists = true;
                sfd.Filter = "PDF Files|*.pdf";
                sfd.OverwritePrompt = true;
                if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                stat.Show();
                stat.SetInformation(Resources.stringPleaseWaitGenerating, 0);

                DistanceF left = new DistanceF(5, Unit.Millimeters);

                // The section index is reset before each run because it lives in a field.
                _currentSection = 0;
                LoadImageSection();
                // With no sections there is nothing to draw, so the user is told and the finally
                // block tidies up.
                if (_sections == null || _sections.Length <= 0)
                {
                    KryptonMessageBox.Show(Resources.stringNoImages, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Bold Arial is loaded from the Resources folder beside the assembly and embedded,
                // at 10 points for the large font and 8 for the small.
                BaseFont bfLarge = BaseFont.CreateFont(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources\\arialbd.ttf"), BaseFont.CP1252, BaseFont.EMBEDDED);
                _fontLarge = new iTextSharp.text.Font(bfLarge, 10, iTextSharp.text.Font.NORMAL);
                _fontSmall = new iTextSharp.text.Font(bfLarge, 8, iTextSharp.text.Font.NORMAL);
                _fontWhite = new iTextSharp.text.Font(_fontLarge);
                _fontSmallWhite = new iTextSharp.text.Font(_fontSmall);
                // The small caption font, used under each image, is slate grey.
                _fontSmallWhite.Color = new BaseColor(Color.SlateGray);
                _footerBack = Resources.bitmapFooter;

                // Page margins in points: 25 mm top, 15 mm left, 5 mm right; the bottom margin is
                // the footer height, 5 mm unless a footer image sets it.
                float topSize = Utilities.MillimetersToPoints(25);
                float leftSize = Utilities.MillimetersToPoints(15);
                float rightSize = Utilities.MillimetersToPoints(5);
                float footerImageHeight = Utilities.MillimetersToPoints(5);

                TwoColumnHeaderFooter headerFooter = new TwoColumnHeaderFooter();

                // Width divided by horizontal resolution gives inches, so the footer is used only
                // when wider than two inches.
                if (_footerBack != null && _footerBack.Width / _footerBack.HorizontalResolution > 2)
                {
                    // The footer is scaled to the A4 width, 595 points; a 2480 pixel wide, 248
                    // pixel tall image gives a scale of about 4.17 and a height of about 59.5
                    // points, which becomes the bottom margin so content stays above it.
                    float scale = _footerBack.Width / PageSize.A4.Width;
                    footerImageHeight = _footerBack.Height / scale;
                    headerFooter.FooterImage = iTextSharp.text.Image.GetInstance(PngBytes(_footerBack));
                    headerFooter.FooterImage.ScaleToFit(PageSize.A4.Width, footerImageHeight);
                    headerFooter.FooterImage.SetAbsolutePosition(0, 0);
                    headerFooter.FooterImage.Alignment = Element.ALIGN_BOTTOM;
                    headerFooter.FooterImageHeight = footerImageHeight;
                }

                iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, leftSize, rightSize, topSize, footerImageHeight);
                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(tempFile, FileMode.Create));
                document.AddAuthor(Resources.stringLicenseCo);
                document.AddCreator(string.Format("{1} - V{0}", Assembly.GetExecutingAssembly().GetName().Version.ToString(), Resources.stringApplicationTitle));
                document.AddSubject("Image Database Index");
                document.AddTitle("Image Database Index");
                // With mirroring on, left and right margins swap on even pages.
                document.SetMarginMirroring(true);
                writer.SetPdfVersion(PdfWriter.PdfVersion17);
                writer.SetFullCompression();
                writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
                // The owner password is built from 16 random bytes and never kept, so permissions
                // stay fixed to printing and screen reader access; no user password is needed to
                // open the file.
                byte[] ownerKey = new byte[16];
                using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) rng.GetBytes(ownerKey);
                writer.SetEncryption(true, null, Convert.ToBase64String(ownerKey), PdfWriter.AllowPrinting | PdfWriter.AllowScreenReaders);
                writer.ViewerPreferences = PdfWriter.PageLayoutSinglePage;
                writer.PageEvent = headerFooter;
                headerFooter.Title = "YOUR CHOICE of IMAGE";
                headerFooter.HeaderFont = FontFactory.GetFont("Helvetica-Bold", 10, iTextSharp.text.Font.BOLD);
                document.Open();

                // A cover wider than two inches is stretched to fill the whole first page, and the
                // header and footer handler is told a cover is present.
                if (Resources.bitmapCover != null)
                {
                    Bitmap coverImage = Resources.bitmapCover;
                    if (coverImage.Width / coverImage.HorizontalResolution > 2)
                    {
                        iTextSharp.text.Image cover = iTextSharp.text.Image.GetInstance(PngBytes(coverImage));
                        cover.ScaleAbsoluteWidth(PageSize.A4.Width);
                        cover.ScaleAbsoluteHeight(PageSize.A4.Height);
                        cover.SetAbsolutePosition(0, 0);
                        PdfContentByte cb = writer.DirectContent;
                        cb.AddImage(cover);
                        headerFooter.IncludeCover = true;
                    }
                }
                _currentSection = 0;
                while (_currentSection < _sections.Length)
                {
                    headerFooter.Section = _sections[_currentSection];
                    // Progress is the share of sections already done: with 4 sections, starting
                    // index 2 shows 50. Ampersands are doubled, the Windows Forms escape for a
                    // literal ampersand in label text.
                    stat.SetInformation(string.Format("Generating {0}", _sections[_currentSection].Replace("&", "&&")), (int)(100.0/_sections.Length*_currentSection));
                    DrawSectionContent(document);
                    _currentSection++;
                }

                // The document is closed before the writer so the PDF is complete before the temp
                // file is moved.
                document.Close();
                writer.Close();
                stat.Close();

                try
                {
                    // The existing target is removed first; if it is locked, the catch renames it
                    // with an -Original.PDF suffix, deleting any older file of that name, so the
                    // new file can take its place.
                    if (File.Exists(sfd.FileName)) File.Delete(sfd.FileName);
                }
                catch
                {
                    // If the file being saved to is already open, locked or whatever, attempt to rename that file so the actual required file can be saved
                    if (File.Exists(sfd.FileName))
                    {
                        if (File.Exists(Path.Combine(Path.GetDirectoryName(sfd.FileName), Path.GetFileNameWithoutExtension(sfd.FileName) + "-Original.PDF")))
                            File.Delete(Path.Combine(Path.GetDirectoryName(sfd.FileName), Path.GetFileNameWithoutExtension(sfd.FileName) + "-Original.PDF"));
                        File.Move(sfd.FileName, Path.Combine(Path.GetDirectoryName(sfd.FileName), Path.GetFileNameWithoutExtension(sfd.FileName) + "-Original.PDF"));
                    }
                }

                try
                {
                    // A failed move falls back to a copy; the temp file is then removed in the
                    // finally block.
                    File.Move(tempFile, sfd.FileName);
                }
                catch
                {
                    File.Copy(tempFile, sfd.FileName);
                }

                try
                {
                    // Opens the saved PDF with the program the shell links to it; if that fails
                    // the user is told where it was saved.
                    new Process() { StartInfo = { UseShellExecute = true, FileName = sfd.FileName } }.Start();
                }
                catch
                {
                    KryptonMessageBox.Show(string.Format(Resources.stringDocSaved, sfd.FileName), Resources.stringApplicationTitle);
                }
            }
            finally
            {
                // Runs on every exit, including early returns, so the status window closes and the
                // temp file is removed.
                stat.Close();
                try
                {
                    if (File.Exists(tempFile)) File.Delete(tempFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// The PDF library takes pictures as encoded bytes, so each bitmap goes in as PNG.
        /// </summary>
        private static byte[] PngBytes(System.Drawing.Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Starts a new page with a six-column table and fills it with one cell per image picture
        /// file of the current section, found in the local folder and the library.
        /// </summary>
        private PdfPTable DrawSectionContent(Document document)
        {
            PdfPTable results = CreatePageHeader(document);
            // Cell image size in points: 595 / 6 - 28.35, about 70.8.
            float maxImageSize = PageSize.A4.Width / 6 - Utilities.MillimetersToPoints(10);

            string section = _sections[_currentSection];

            string impath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Images\\Images", section);
            List<string> files = new List<string>();
            if (Directory.Exists(impath)) files.AddRange(Directory.GetFiles(impath, "*.xml"));
            files.AddRange(Library.Updates.GetLibrarySectionImages(section) ?? new string[0]);
            files.Sort();
            int cells = 0;
            foreach (string sFile in files)
            {
                try
                {
                    // Each XML file describes a picture whose bitmap is shrunk to four times the
                    // cell size, about 283 pixels, before embedding, so the image stays sharp when
                    // scaled down to fit the cell.
                    Picture p = Picture.LoadFromFile(sFile);
                    string iFile = Path.Combine(Path.GetDirectoryName(sFile), p.File);
                    System.Drawing.Image im = Library.Image.ImageResize(p.Bitmap, (int)maxImageSize*4, (int)maxImageSize*4, false);
                    iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(PngBytes(im));
                    im.Dispose();
                    img.ScaleToFit(maxImageSize, maxImageSize);
                    PdfPCell pc = CreateCell();
                    Paragraph caption = new Paragraph(string.Format("{0}", p.Name), _fontSmallWhite);
                    caption.SpacingAfter = Utilities.MillimetersToPoints(2);
                    caption.Alignment = Element.ALIGN_CENTER;
                    img.Alignment = Element.ALIGN_CENTER;
                    pc.AddElement(img);
                    pc.AddElement(caption);
                    results.AddCell(pc);
                    cells++;
                    p.Dispose();
                    p = null;
                }
                catch{}
            }
            // Pads the last row to a multiple of six cells, because PdfPTable drops an incomplete
            // final row. For example, 14 cells leave 14 % 6 = 2, so 4 empty cells are added.
            for (int i = 0; cells % 6 != 0 && i < 6 - cells % 6; i++)
            {
                results.AddCell(CreateCell());
            }
            // The table is kept whole and rows are not split, overriding the SplitRows set in
            // CreateTable.
            results.KeepTogether = true;
            results.SplitRows = false;
            document.Add(results);

            return results;
        }

        /// <summary>
        /// Every section table starts on a new page with six columns of equal width.
        /// </summary>
        private PdfPTable CreatePageHeader(iTextSharp.text.Document document)
        {
            CreatePage(document);
            PdfPTable table = CreateTable(new float[] { 1f, 1f, 1f, 1f, 1f, 1f });
            table.HeaderRows = 0;
            return table;
        }

        /// <summary>
        /// Starts a new page in the document
        /// </summary>
        private void CreatePage(Document document)
        {
            document.NewPage();
        }

        /// <summary>
        /// Full-width table, no stretched last row, rows allowed to split as soon as they reach the
        /// page end; callers may change these.
        /// </summary>
        private PdfPTable CreateTable(float[] columnWidths)
        {
            PdfPTable table = new PdfPTable(columnWidths);
            table.WidthPercentage = 100;
            table.ExtendLastRow = false;
            table.SplitRows = true;
            table.SplitLate = false;
            return table;
        }

        /// <summary>
        /// Borderless top-left cell with 5 points of bottom padding, used both for images and as
        /// filler for short rows.
        /// </summary>
        private PdfPCell CreateCell()
        {
            PdfPCell cell = new PdfPCell();
            cell.VerticalAlignment = PdfPCell.ALIGN_TOP;
            cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cell.BorderWidth = 0f;
            cell.PaddingBottom = 5f;
            cell.NoWrap = false;
            return cell;
        }

        /// <summary>
        /// Creates a cell and adds the text to the cell
        /// </summary>
        private PdfPCell CreateCell(string textInfo, iTextSharp.text.Font font)
        {
            return CreateCell(textInfo, 1, font);
        }

        /// <summary>
        /// Creates a cell and adds the text and number of columns to join
        /// </summary>
        private PdfPCell CreateCell(string textInfo, int columns, iTextSharp.text.Font font)
        {
            PdfPCell cell = CreateCell();
            Paragraph p = new Paragraph(textInfo, font);

            // Fonts are compared by reference, so only the exact _fontWhite or _fontSmallWhite
            // objects give centred text.
            if (font == _fontWhite || font == _fontSmallWhite)
            {
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                p.Alignment = Element.ALIGN_CENTER;
            }

            // Colspan is only set above one, leaving single cells at the default.
            if (columns > 1) cell.Colspan = columns;
            cell.AddElement(p);
            return cell;
        }

        /// <summary>
        /// Frees the designer's component container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and tab pages; bleed and border boxes allow 0 to 10 in steps of 0.1,
        /// and the light grey back colour matches the transparency key, so the form's own
        /// background is not drawn.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstPrinters = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.btnDefault = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.txtBleed = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.lblFloodArea = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSavedSignLocation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSavePath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnSelectSavePath = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.lstMediaTypes = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.lblDefaultPrinter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblMediaTypes = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblBorderOffset = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBorder = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pgPrinter = new System.Windows.Forms.TabPage();
            this.pgPrint = new System.Windows.Forms.TabPage();
            this.pgLibrary = new System.Windows.Forms.TabPage();
            this.btnImageDatabase = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnUpdate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lstInstalledOptions = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.tabControl1.SuspendLayout();
            this.pgPrinter.SuspendLayout();
            this.pgPrint.SuspendLayout();
            this.pgLibrary.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstPrinters
            // 
            this.lstPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPrinters.Location = new System.Drawing.Point(3, 29);
            this.lstPrinters.Name = "lstPrinters";
            this.lstPrinters.Size = new System.Drawing.Size(193, 120);
            this.lstPrinters.TabIndex = 1;
            this.lstPrinters.SelectedIndexChanged += new System.EventHandler(this.lstPrinters_SelectedIndexChanged);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(67, 282);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(130, 25);
            this.btnDefault.TabIndex = 13;
            this.btnDefault.Values.Text = "Save Settings";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(227, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 25);
            this.btnClose.TabIndex = 14;
            this.btnClose.Values.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtBleed
            // 
            this.txtBleed.DecimalPlaces = 1;
            this.txtBleed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtBleed.Location = new System.Drawing.Point(257, 39);
            this.txtBleed.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtBleed.Name = "txtBleed";
            this.txtBleed.Size = new System.Drawing.Size(50, 22);
            this.txtBleed.TabIndex = 5;
            // 
            // lblFloodArea
            // 
            this.lblFloodArea.Location = new System.Drawing.Point(3, 40);
            this.lblFloodArea.Name = "lblFloodArea";
            this.lblFloodArea.Size = new System.Drawing.Size(172, 20);
            this.lblFloodArea.TabIndex = 4;
            this.lblFloodArea.Values.Text = "Flood Background Bleed Area";
            // 
            // lblSavedSignLocation
            // 
            this.lblSavedSignLocation.Location = new System.Drawing.Point(3, 92);
            this.lblSavedSignLocation.Name = "lblSavedSignLocation";
            this.lblSavedSignLocation.Size = new System.Drawing.Size(75, 20);
            this.lblSavedSignLocation.TabIndex = 11;
            this.lblSavedSignLocation.Values.Text = "Saved Signs";
            // 
            // txtSavePath
            // 
            this.txtSavePath.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.btnSelectSavePath});
            this.txtSavePath.Location = new System.Drawing.Point(185, 92);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new System.Drawing.Size(214, 20);
            this.txtSavePath.TabIndex = 12;
            // 
            // btnSelectSavePath
            // 
            this.btnSelectSavePath.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Context;
            this.btnSelectSavePath.UniqueName = "1303993A6582419F81A104715C2C22BC";
            this.btnSelectSavePath.Click += new System.EventHandler(this.btnSelectSavePath_Click);
            // 
            // lstMediaTypes
            // 
            this.lstMediaTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMediaTypes.CheckOnClick = true;
            this.lstMediaTypes.Location = new System.Drawing.Point(212, 29);
            this.lstMediaTypes.Name = "lstMediaTypes";
            this.lstMediaTypes.Size = new System.Drawing.Size(189, 120);
            this.lstMediaTypes.TabIndex = 3;
            // 
            // lblDefaultPrinter
            // 
            this.lblDefaultPrinter.Location = new System.Drawing.Point(3, 3);
            this.lblDefaultPrinter.Name = "lblDefaultPrinter";
            this.lblDefaultPrinter.Size = new System.Drawing.Size(90, 20);
            this.lblDefaultPrinter.TabIndex = 0;
            this.lblDefaultPrinter.Values.Text = "Default Printer";
            // 
            // lblMediaTypes
            // 
            this.lblMediaTypes.Location = new System.Drawing.Point(212, 3);
            this.lblMediaTypes.Name = "lblMediaTypes";
            this.lblMediaTypes.Size = new System.Drawing.Size(79, 20);
            this.lblMediaTypes.TabIndex = 2;
            this.lblMediaTypes.Values.Text = "Media Types";
            // 
            // lblBorderOffset
            // 
            this.lblBorderOffset.Location = new System.Drawing.Point(3, 66);
            this.lblBorderOffset.Name = "lblBorderOffset";
            this.lblBorderOffset.Size = new System.Drawing.Size(83, 20);
            this.lblBorderOffset.TabIndex = 6;
            this.lblBorderOffset.Values.Text = "Border Offset";
            // 
            // txtBorder
            // 
            this.txtBorder.DecimalPlaces = 1;
            this.txtBorder.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtBorder.Location = new System.Drawing.Point(257, 65);
            this.txtBorder.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Size = new System.Drawing.Size(50, 22);
            this.txtBorder.TabIndex = 7;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pgPrinter);
            this.tabControl1.Controls.Add(this.pgPrint);
            this.tabControl1.Controls.Add(this.pgLibrary);
            this.tabControl1.Location = new System.Drawing.Point(6, 100);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(412, 178);
            this.tabControl1.TabIndex = 15;
            // 
            // pgPrinter
            // 
            this.pgPrinter.Controls.Add(this.lblDefaultPrinter);
            this.pgPrinter.Controls.Add(this.lstMediaTypes);
            this.pgPrinter.Controls.Add(this.lblMediaTypes);
            this.pgPrinter.Controls.Add(this.lstPrinters);
            this.pgPrinter.Location = new System.Drawing.Point(4, 22);
            this.pgPrinter.Name = "pgPrinter";
            this.pgPrinter.Size = new System.Drawing.Size(404, 152);
            this.pgPrinter.TabIndex = 0;
            this.pgPrinter.Text = "Printer && Media";
            this.pgPrinter.UseVisualStyleBackColor = true;
            // 
            // pgPrint
            // 
            this.pgPrint.Controls.Add(this.lblFloodArea);
            this.pgPrint.Controls.Add(this.txtSavePath);
            this.pgPrint.Controls.Add(this.lblSavedSignLocation);
            this.pgPrint.Controls.Add(this.lblBorderOffset);
            this.pgPrint.Controls.Add(this.txtBleed);
            this.pgPrint.Controls.Add(this.txtBorder);
            this.pgPrint.Location = new System.Drawing.Point(4, 22);
            this.pgPrint.Name = "pgPrint";
            this.pgPrint.Size = new System.Drawing.Size(404, 152);
            this.pgPrint.TabIndex = 1;
            this.pgPrint.Text = "Sign Details";
            this.pgPrint.UseVisualStyleBackColor = true;
            // 
            // pgLibrary
            // 
            this.pgLibrary.Controls.Add(this.btnImageDatabase);
            this.pgLibrary.Controls.Add(this.btnUpdate);
            this.pgLibrary.Controls.Add(this.btnDelete);
            this.pgLibrary.Controls.Add(this.lstInstalledOptions);
            this.pgLibrary.Location = new System.Drawing.Point(4, 22);
            this.pgLibrary.Name = "pgLibrary";
            this.pgLibrary.Size = new System.Drawing.Size(404, 152);
            this.pgLibrary.TabIndex = 2;
            this.pgLibrary.Text = "Media Library";
            this.pgLibrary.UseVisualStyleBackColor = true;
            // 
            // btnImageDatabase
            // 
            this.btnImageDatabase.Location = new System.Drawing.Point(3, 122);
            this.btnImageDatabase.Name = "btnImageDatabase";
            this.btnImageDatabase.Size = new System.Drawing.Size(227, 25);
            this.btnImageDatabase.TabIndex = 3;
            this.btnImageDatabase.Values.Text = "&Image Database Document";
            this.btnImageDatabase.Click += new System.EventHandler(this.btnImageDatabase_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(265, 122);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(65, 25);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Values.Text = "&Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(336, 122);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 25);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Values.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lstInstalledOptions
            // 
            this.lstInstalledOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstInstalledOptions.Location = new System.Drawing.Point(0, 0);
            this.lstInstalledOptions.Name = "lstInstalledOptions";
            this.lstInstalledOptions.Size = new System.Drawing.Size(404, 116);
            this.lstInstalledOptions.TabIndex = 0;
            // 
            // Printers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(424, 321);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDefault);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "Printers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printers";
            this.TransparencyKey = System.Drawing.Color.LightGray;
            this.Load += new System.EventHandler(this.Printers_Load);
            this.tabControl1.ResumeLayout(false);
            this.pgPrinter.ResumeLayout(false);
            this.pgPrinter.PerformLayout();
            this.pgPrint.ResumeLayout(false);
            this.pgPrint.PerformLayout();
            this.pgLibrary.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
