/*
 * Tests the settings form and the licence dialog. The settings tests fill the Printers form's
 * controls by name and call its private btnDefault_Click handler directly. They then read the
 * stored values back through Configuration, which shows that the form writes to the same store
 * Configuration reads. The licence test feeds codes to the dialog that LicenseForm.GetExpiry
 * opens, checking that each code is refused with its message and that cancelling leaves no
 * licence.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aldevia.LabelPrint.Forms;
using Aldevia.LabelPrint.Library;
using Aldevia.LabelPrint.Library.Licensing;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace Aldevia.LabelPrint.Tests
{
    public class StartTests
    {
        [Fact]
        public void SaveSettingsStoresWhatConfigurationReadsBack()
        {
            // A folder that does not exist yet lets the test also prove that saving creates it.
            string folder = Path.Combine(Path.GetTempPath(), "signs-" + Guid.NewGuid());
            // A single size with media type Vinyl gives lstMediaTypes one entry, so index 0 below
            // is Vinyl.
            using (var form = new Printers(new[] { new Data.Size { MediaType = "Vinyl" } }))
            {
                form.Show();
                var printers = Ui.Get<KryptonListBox>(form, "lstPrinters");
                // This relies on a printer listed as PDF; otherwise IndexOf gives -1 and clears
                // the selection.
                printers.SelectedIndex = printers.Items.IndexOf("PDF");
                Ui.Get<KryptonTextBox>(form, "txtSavePath").Text = folder;
                Ui.Get<KryptonNumericUpDown>(form, "txtBleed").Value = 1.5m;
                Ui.Get<KryptonNumericUpDown>(form, "txtBorder").Value = 0.5m;
                Ui.Get<KryptonCheckedListBox>(form, "lstMediaTypes").SetItemChecked(0, false);

                Ui.Call(form, "btnDefault_Click");

                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.True(Directory.Exists(folder));
            Assert.Equal("PDF", Configuration.DefaultPrinter);
            Assert.Equal(folder, Configuration.SaveLocation);
            Assert.Equal(1.5m, Configuration.BleedArea);
            Assert.Equal(0.5m, Configuration.BorderOffset);
            Assert.False(Configuration.IncludeMedia("Vinyl"));
            // The Vinyl flag, bleed and border are put back so later tests start from included
            // media and zero offsets.
            Registry.SetBooleanValue("", "Include Media Type Vinyl", true);
            Configuration.BleedArea = Configuration.BorderOffset = 0;
        }

        [Fact]
        public void SaveSettingsRefusesWithoutPrinter()
        {
            using (var form = new Printers(null))
            using (var ui = new Ui(Ui.Press(DialogResult.OK)))
            {
                form.Show();
                // An index of -1 clears the printer selection, so the save path alone is filled
                // in.
                Ui.Get<KryptonListBox>(form, "lstPrinters").SelectedIndex = -1;
                Ui.Get<KryptonTextBox>(form, "txtSavePath").Text = Path.GetTempPath();

                Ui.Call(form, "btnDefault_Click");

                Assert.Equal(new[] { Resources.stringSelectPrinter }, ui.Messages);
                // The refusal leaves the form open and without an OK result.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void LicenceCheckRefusesBadCodesAndCancelGivesNoLicence()
        {
            // Starts true and is ANDed with the dialog's visibility after each code, so one close
            // makes it false.
            bool stayedOpen = true;
            Action<Form, string> enter = (f, code) =>
            {
                f.Controls["txtCode"].Text = code;
                ((Button)f.Controls["btnOK"]).PerformClick();
                stayedOpen &= f.Visible;
            };
            using (var ui = new Ui(f =>
            {
                // The short code fails the length check, and the longer one passes it but fails
                // validation, giving the two messages in order.
                enter(f, "ABC");
                enter(f, "ABCDEF-GHIJKL-MNOPQR-STUVWX-YZ");
                ((Button)f.Controls["btnCancel"]).PerformClick();
            }, Ui.Press(DialogResult.OK), Ui.Press(DialogResult.OK)))
            {
                // GetExpiry opens the licence dialog the Ui answers drive, and returns null once
                // it is cancelled.
                Assert.Null(LicenseForm.GetExpiry());
                Assert.True(stayedOpen);
                Assert.Equal(new[] { "Invalid Length", "Unable to validate key" }, ui.Messages);
            }
        }
    }
}
