/*
 * Lets the user pick a template file from the list that Library.Updates.GetLibraryHealthAndSafety
 * returns. The constructor takes and sorts the paths, and on load the parent folder names fill the
 * section box. Picking a section lists its file names without extension. Picking an item loads it
 * with Job.LoadFile and shows its description and preview. The caller reads SelectedFile once the
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;
using System.Linq;
using System.IO;

namespace Aldevia.LabelPrint.Forms
{
    public partial class Template : Form
    {
        private readonly List<string> _files;
        public Job.FileObject SelectedFile { get; private set; }

        #region Constructor

        public Template()
        {
            InitializeComponent();

            //Look
            BackgroundImage = Resources.bitmapBoxBackground;
            btnClose.Text = Resources.stringClose;
            btnLoad.Text = Resources.stringLoad;

            _files = new List<string>(Library.Updates.GetLibraryHealthAndSafety());
            // Sorting puts paths from the same folder next to each other, which the section loop
            // in Template_Load relies on.
            _files.Sort();
        }

        #endregion

        //Misc
        private void Template_Load(object sender, EventArgs e)
        {
            Region = Configuration.BoxBackgroundRegion;

            //Populate the sections
            var prev = null as string;
            foreach (var folder in _files.Select(Path.GetDirectoryName))
            {
                var section = Path.GetFileName(folder);
                // Only a repeat of the previous name is skipped, so with sorted paths "A/x",
                // "A/y", "B/z" the sections are A and B.
                if (section == prev)
                    continue;
                prev = section;
                lstSections.Items.Add(section);
            }
        }

        //Lists
        private void lstSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstItems.SelectedIndex = lstItems.ListBox.SelectedIndex = -1;
            lstItems.Items.Clear();
            if (lstSections.SelectedIndex < 0) return;
            //Items
            var items = _files.Where(f => f.Contains(Path.DirectorySeparatorChar + lstSections.Text + Path.DirectorySeparatorChar)).Select(f => Path.GetFileNameWithoutExtension(f)).ToList();
            items.Sort();
            lstItems.Items.AddRange(items.ToArray());
        }
        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Clear display
            if (imgPreview.Image != null) imgPreview.Image.Dispose();
            imgPreview.Image = null;
            lblDescription.Text = "";
            btnLoad.Enabled = false;
            SelectedFile = null;

            //Get selection
            if (lstItems.SelectedIndex < 0) return;
            // First throws if nothing matches. If two files differ only by extension, the earlier
            // one in sorted order is taken.
            var path = _files.First(x => x.Contains(Path.DirectorySeparatorChar + lstSections.Text + Path.DirectorySeparatorChar) && Path.GetFileNameWithoutExtension(x) == (string)lstItems.SelectedItem);
            SelectedFile = Job.LoadFile(path);

            //Update info
            lblDescription.Text = SelectedFile.Description;
            if (SelectedFile.PreviewImage == null || SelectedFile.PreviewImage.Length == 0) imgPreview.Image = null;
            // The bitmap reads its stream for as long as it lives, so the stream stays open.
            else imgPreview.Image = new Bitmap(new MemoryStream(SelectedFile.PreviewImage));
            btnLoad.Enabled = true;
        }

        //Buttons
        private void btnLoad_Click(object sender, EventArgs e)
        {
            //Load file
            if (SelectedFile == null) return;
            // The designer gives the Close button DialogResult.Cancel, so OK tells the caller that
            // SelectedFile holds a choice.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
