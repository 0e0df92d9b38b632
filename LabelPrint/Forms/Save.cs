/*
 * Dialog that collects a section, name and description and passes them, with an optional preview
 * image, to the job's Save method. Loading fills the section list and sets the labels; saving
 * validates first and closes only when the job reports success.
 */
using Aldevia.LabelPrint.Library;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Configuration = Aldevia.LabelPrint.Library.Configuration;
using Image = System.Drawing.Image;

namespace Aldevia.LabelPrint.Forms
{
  public partial class Save : Form
  {
    private readonly Job _job;
    private readonly Image _preview;

    public Save(Job Job, Image Thumbnail)
    {
      _job = Job;
      if (Thumbnail!=null)
      {
        // With no thumbnail, _preview stays null and Save receives null.
        _preview = Library.Image.ImageResize(Thumbnail, 200, 200, false);
      }
      InitializeComponent();
      BackgroundImage = Resources.bitmapBoxBackground;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // All three checks run before any return, so every empty field gets its marker at once,
      // while focus goes to the first empty one in section, name, description order.
      errorProvider1.Clear();
      if (string.IsNullOrWhiteSpace(txtSection.Text)) errorProvider1.SetError(txtSection, @"Provide a Section");
      if (string.IsNullOrWhiteSpace(txtName.Text)) errorProvider1.SetError(txtName, @"Provide a Name");
      if (string.IsNullOrWhiteSpace(txtDescription.Text)) errorProvider1.SetError(txtDescription, @"Provide a description");
      if (string.IsNullOrWhiteSpace(txtSection.Text))
      {
        txtSection.Focus();
        return;
      }
      if (string.IsNullOrWhiteSpace(txtName.Text))
      {
        txtName.Focus();
        return;
      }
      if (string.IsNullOrWhiteSpace(txtDescription.Text))
      {
        txtDescription.Focus();
        return;
      }

      try
      {
          if (_job.Save(txtSection.Text, txtName.Text, txtDescription.Text, _preview))
          {
              Close();
          }
          else
          {
              // A false result keeps the dialog open so the user can change the name and try
              // again.
              txtName.Focus();
          }
      }
      catch (Exception ex)
      {
          // The failure is logged and shown, and the dialog stays open.
          Log.RecordToLog("Save", @"Unable to save job", ex);
        KryptonMessageBox.Show(Resources.stringUnableToSaveSign, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        txtName.Focus();
      }
    }

    private void Save_Load(object sender, EventArgs e)
    {
        Region = Configuration.BoxBackgroundRegion;
      btnClose.Text = Resources.stringClose;
      btnSave.Text = Resources.stringSave;
      lblName.Text = Resources.stringName;
      lblDescription.Text = Resources.stringDescription;
      lblSection.Text = Resources.stringSection;
      string path = Configuration.SaveLocation; 
      var dirs = new string[] { };

      try
      {
          // Only subfolders holding a file matching *.sdf* are listed, by folder name. If the
          // folder cannot be read, the empty catch keeps whatever names were added before the
          // error.
          dirs = Directory.GetDirectories(path);
          foreach (string sub in dirs)
          {
              if (Directory.GetFiles(sub, "*.sdf*").Length > 0)
                  txtSection.Items.Add(Path.GetFileName(sub));
          }
      }
      catch
      {
      }
  }
  }
}
