using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;
using FileObject = Aldevia.LabelPrint.Library.Job.FileObject;
using ComponentFactory.Krypton.Toolkit;

namespace Aldevia.LabelPrint.Forms
{
	public partial class Load : Form, IDisposable
	{
		private List<KryptonListItem> _items = new List<KryptonListItem>();
		/// <summary>
		/// Set once LoadSection has filled the combo, so selection events raised while it fills it
		/// are ignored.
		/// </summary>
		private bool _loaded = false;
		private FileObject _selectedFile;

		/// <summary>
		/// New load form
		/// </summary>
		public Load()
		{
			InitializeComponent();

            BackgroundImage = Resources.bitmapBoxBackground;

			btnClose.Text = Resources.stringClose;
			btnDelete.Text = Resources.stringDelete;
			btnLoad.Text = Resources.stringLoad;
		}

		#region IDisposable Members
		/// <summary>
		/// Form override
		/// </summary>
		public new void Dispose()
		{
			// Tags that are path strings are skipped by the cast.
			if (_items != null)
			{
				while (_items.Count > 0)
				{
					FileObject f = _items[0].Tag as FileObject;
					if (f != null)
						f.Dispose();

					_items.RemoveAt(0);
				}
			}
			_items = null;

			base.Dispose();
		}
		#endregion

        /// <summary>
        /// Add the valid sections to the sections list
        /// </summary>
        public void LoadSection()
        {
            string path = Configuration.SaveLocation;
            string[] sections = null;
            try
            {
                sections = Directory.GetDirectories(path);
                // The combo is filled only while empty, so a later call does not add the sections
                // twice.
                if ((sections != null) && (lstSections.Items.Count == 0))
                {
                    if (Directory.GetFiles(path, "*.sdf").Length > 0)
                        lstSections.SelectedIndex = lstSections.Items.Add("Unspecified");
                    foreach (string section in sections)
                    {
                        // "*.sdf*" covers both .sdf and .sdfe, so a folder holding only .sdfe
                        // files still gets a section; an unreadable folder is left out.
                        try
                        {
                            if (Directory.GetFiles(section, "*.sdf*").Length > 0)
                                lstSections.Items.Add(Path.GetFileName(section));
                        }
                        catch { }
                    }
                }
            } catch { }
            // "Unspecified", or no selection, means the root save location.
            if (!string.IsNullOrWhiteSpace(lstSections.Text) && (lstSections.Text != "Unspecified"))
                path = Path.Combine(path, lstSections.Text);

            _items = new List<KryptonListItem>();
            lstFiles.Items.Clear();

            if (Directory.Exists(path))
            {
                // something dodgy either in .Net or operating as installed in WI7x64 reports that there are duplicate files in the directory stream.
                var fileItems = new List<string>();
                // Directory.GetFiles with a three-character extension pattern also matches longer
                // extensions, so "*.sdf" returns the .sdfe files as well and each appears twice
                // until Distinct removes them.
                fileItems.AddRange(Directory.GetFiles(path, "*.sdf"));
                fileItems.AddRange(Directory.GetFiles(path, "*.sdfe"));
                fileItems = fileItems.Distinct().ToList();
                fileItems.Sort();
                foreach (string filename in fileItems)
                {
                    // Files that LoadFile returns null for are left out; these items show the
                    // stored design name and carry the path, which a selection reads.
                    var file = Job.LoadFile(filename);
                    if (file != null)
                    {
                        var item = new KryptonListItem(file.Name);
                        item.Tag = filename;
                        _items.Add(item);
                        file.Dispose();
                    }
                }
            }

            // The dialog closes only when there are no files and no subfolders; with subfolders
            // the user can still choose another section.
            if (_items.Count <= 0)
            {
                if ((sections == null) || (sections.Length <= 0))
                {
                    KryptonMessageBox.Show(Resources.stringNoSavedSigns, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Abort means nothing is saved; Cancel means loading failed; OK means a file
                    // was chosen.
                    DialogResult = DialogResult.Abort;
                    Close();
                    _loaded = true;
                    return;
                }
            }

            LoadFiles();

            _loaded = true;
        }

        #region Form Event Handlers
		private void Load_Load(object sender, EventArgs e)
		{
            Region = Configuration.BoxBackgroundRegion;
            try
            {
                LoadSection();
            }
            catch (Exception ex)
            {
                Log.RecordToLog("LoadForm: Load", "Unable to load details", ex);
                KryptonMessageBox.Show(Resources.stringUnableToLoadItems, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
        }

		private void txtNameFilter_TextChanged(object sender, EventArgs e)
		{
			// Restarting the 200 ms timer refilters only after typing pauses.
			tmrLoad.Stop();
			tmrLoad.Start();
		}
		#endregion

        /// <summary>
        /// Get the filtered list
        /// </summary>
		private void LoadFiles()
		{
			var filteredItems = new List<KryptonListItem>();
			// ToUpper on both sides makes the match case-insensitive; an empty filter matches
			// every item.
			filteredItems.AddRange((from x in _items where x.ShortText.ToUpper().Contains(txtNameFilter.Text.ToUpper()) select x).ToArray());
			// Each refilter drops the selection, so the preview and buttons reset.
			lstFiles.SelectedIndex = -1;
			lstFiles.Items.Clear();
			lstFiles.Items.AddRange(filteredItems.ToArray());
		}

		private void tmrLoad_Tick(object sender, EventArgs e)
		{
			tmrLoad.Stop();
			LoadFiles();
		}

        /// <summary>
        /// Select a new file to display/load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The previously selected file is disposed even though SelectedFile returned it,
                // so callers must use it before the selection changes.
                if (_selectedFile != null)
                    _selectedFile.Dispose();
                _selectedFile = null;
                if (imgPreview.Image != null)
                    imgPreview.Image.Dispose();
                imgPreview.Image = null;

                if (lstFiles.SelectedIndex < 0)
                {
                    lblDescription.Text = "";
                    imgPreview.Image = null;
                    btnDelete.Enabled = btnLoad.Enabled = false;
                    return;
                }
                var file = lstFiles.SelectedItem as KryptonListItem;
                // Only path-string tags are opened here.
                if (file.Tag.GetType() == typeof(string))
                {
                    var fileItem = Job.LoadFile(file.Tag.ToString());
                    fileItem.Filename = file.Tag.ToString();
                    lblDescription.Text = fileItem.Description;
                    btnDelete.Enabled = btnLoad.Enabled = true;
                    if ((fileItem.PreviewImage == null) || (fileItem.PreviewImage.Length == 0))
                        imgPreview.Image = null;
                    else
                        // The bitmap reads its stream for as long as it lives, so the stream stays open.
                        imgPreview.Image = new Bitmap(new MemoryStream(fileItem.PreviewImage));
                    // Stored only after the load and preview succeed, so SelectedFile is null
                    // after a failure.
                    _selectedFile = fileItem;
                }
            }
            catch
            {
                KryptonMessageBox.Show("Unable to open file", "Load File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblDescription.Text = "";
                imgPreview.Image = null;
                btnDelete.Enabled = btnLoad.Enabled = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
		}

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Load the selected file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			if (lstFiles.SelectedIndex < 0) return;
			DialogResult = DialogResult.OK;
			Close();
		}

        /// <summary>
        /// Retrieve the selected file
        /// </summary>
		internal FileObject SelectedFile
		{
			get { return _selectedFile;  }
		}

        /// <summary>
        /// Remove the selected file from both the file details as well as the disk
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			FileObject f = this.SelectedFile;
			if (f == null) return;
			// No is the default button, so Enter does not delete.
			if (KryptonMessageBox.Show(Resources.stringRemoveSign, Resources.stringApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
			try
			{
				// The disk delete runs first; if it throws, the lists are left as they were.
				File.Delete(f.Filename);
				// Removed from _items too, or the next refilter would list it again.
				_items.Remove(lstFiles.SelectedItem as KryptonListItem);
				lstFiles.Items.RemoveAt(lstFiles.SelectedIndex);
				lstFiles.SelectedIndex = -1;
				f.Dispose();
			}
			catch (Exception ex)
			{
				KryptonMessageBox.Show(ex.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}


        /// <summary>
        /// Load the files for the specified section
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting "Unspecified" inside LoadSection raises this event before _loaded is set,
            // and LoadSection lists those files itself.
            if (!_loaded) return;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                string path = Configuration.SaveLocation;
                if (!string.IsNullOrWhiteSpace(lstSections.Text) && (lstSections.Text != "Unspecified"))
                    path = Path.Combine(path, lstSections.Text);

                _items = new List<KryptonListItem>();
                // Dropping the selection first resets the preview and the Delete and Load buttons.
                lstFiles.SelectedIndex = -1;
                lstFiles.Items.Clear();

                if (Directory.Exists(path))
                {
                    // something dodgy either in .Net or operating as installed in WI7x64 reports that there are duplicate files in the directory stream.
                    var fileItems = new List<string>();
                    // "*.sdf" also returns .sdfe files here, so Distinct is needed.
                    fileItems.AddRange(Directory.GetFiles(path, "*.sdf"));
                    fileItems.AddRange(Directory.GetFiles(path, "*.sdfe"));
                    fileItems = fileItems.Distinct().ToList();
                    fileItems.Sort();
                    foreach (string filename in fileItems)
                    {
                        // These items show the file name, not the stored design name, and carry
                        // the path string as Tag; the file is read only when selected.
                        var item = new KryptonListItem(Path.GetFileNameWithoutExtension(filename));
                        item.Tag = filename;
                        _items.Add(item);
                    }
                }

                LoadFiles();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
