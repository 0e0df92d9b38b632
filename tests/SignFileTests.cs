/*
 * Tests saving, loading, listing and deleting signs through the main window's Save and Load
 * dialogs and the pack chooser. Each test first walks a fresh sign to the element step with
 * WizardTests.NewSign. It then either calls a private click handler inside a Ui scope or saves
 * straight through Job.Save. The answers passed to Ui are handed the forms and message boxes the
 * call opens, and ui.Messages collects the message texts. SaveAs and LoadSign build those answers
 * by filling the dialog's controls by name and pressing its button. Saved signs land under
 * Configuration.SaveLocation, in one folder per section, with the .sdfe extension.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aldevia.LabelPrint.Forms;
using Aldevia.LabelPrint.Library;
using ComponentFactory.Krypton.Toolkit;
using Xunit;
using Orientation = Aldevia.LabelPrint.Library.Orientation;

namespace Aldevia.LabelPrint.Tests
{
    public class SignFileTests
    {
        /// <summary>An answer that fills the Save window and presses its Save button.</summary>
        internal static System.Action<Form> SaveAs(string Section, string Name, string Description)
        {
            return f =>
            {
                // The section goes into the combo box's Text rather than its selection, so a
                // section that is not yet listed can be typed.
                Ui.Get<KryptonComboBox>(f, "txtSection").Text = Section;
                Ui.Get<KryptonTextBox>(f, "txtName").Text = Name;
                Ui.Get<KryptonTextBox>(f, "txtDescription").Text = Description;
                // Pressing Save lets the dialog run its own checks, and SaveRefusesAnEmptyName
                // shows that a failed check sets an error instead of saving.
                Ui.Get<Button>(f, "btnSave").PerformClick();
            };
        }

        /// <summary>An answer that picks the section and the sign in the Load window and loads it.</summary>
        private static System.Action<Form> LoadSign(string Section, string Name)
        {
            return f =>
            {
                var sections = Ui.Get<KryptonComboBox>(f, "lstSections");
                // Choosing the section first fills lstFiles with that section's signs, so the name
                // lookup below searches the right list; a missing section gives -1, which clears
                // the selection.
                sections.SelectedIndex = sections.Items.IndexOf(Section);
                var files = Ui.Get<KryptonListBox>(f, "lstFiles");
                // Each item is matched by its shown text whatever its type, so Name must equal
                // that text exactly.
                files.SelectedIndex = files.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(Name);
                Ui.Get<Button>(f, "btnLoad").PerformClick();
            };
        }

        [Fact]
        public void SavedSignLoadsBackAtTheElementStep()
        {
            using (var main = new MainWindow())
            {
                var job = WizardTests.NewSign(main);
                // The first text element gets a value the template does not start with, so the
                // round trip can be told apart from a fresh template.
                job.Template.Elements.First(e => e.IsText).Value = "Saved text";
                // The picture's size is taken before saving, to compare against the bitmap rebuilt
                // on load.
                var pictureSize = job.Template.ContainsImages.Image.Bitmap.Size;
                using (new Ui(SaveAs("Tests", "First", "A saved sign")))
                    main.Call("btnSaveJob_Click");
                Assert.True(File.Exists(Path.Combine(Configuration.SaveLocation, "Tests", "First.sdfe")));
                // The file holds the sign's XML and nothing after it.
                byte[] xml = Data.Misc.LoadEncryptedFile(Path.Combine(Configuration.SaveLocation, "Tests", "First.sdfe"), out var keys);
                // An ordinal comparison keeps culture rules out of the check on the decrypted
                // bytes.
                Assert.EndsWith("</FileObject>", System.Text.Encoding.UTF8.GetString(xml), System.StringComparison.Ordinal);

                // Starting a new sign first means the loaded job cannot be the one still held in
                // memory, which NotSame then confirms.
                main.Call("btnNewSign_Click");
                using (new Ui(LoadSign("Tests", "First")))
                    main.Call("btnLoadSign_Click");

                var loaded = main.Get<Job>("_currentJob");
                Assert.NotSame(job, loaded);
                // Loading a saved sign skips every choosing step and lands on element editing.
                Assert.Equal(Steps.EditElements, WizardTests.Step(main));
                Assert.Equal("White Vinyl", loaded.Substrate.Name);
                Assert.NotNull(loaded.Substrate.Image);
                Assert.Equal(job.Size.LabelName, loaded.Size.LabelName);
                Assert.Equal(job.Size.MediaType, loaded.Size.MediaType);
                // Only the presence of PaperSize is checked, not its value.
                Assert.NotNull(loaded.Size.PaperSize);
                Assert.Equal(Orientation.Portrait, loaded.Orientation);
                Assert.Equal("No Border", loaded.Border.Name);
                Assert.Equal(job.Template.Name, loaded.Template.Name);
                Assert.Equal("Saved text", loaded.Template.Elements.First(e => e.IsText).Value);
                var picture = loaded.Template.ContainsImages.Image;
                Assert.Equal("Exit", picture.Name);
                Assert.Equal(pictureSize, picture.Bitmap.Size);
            }
        }

        [Fact]
        public void SaveRefusesAnEmptyName()
        {
            using (var main = new MainWindow())
            {
                WizardTests.NewSign(main);
                string error = null;
                // The answer presses Save with an empty name, reads the error provider's text for
                // the name box, then cancels so the dialog closes.
                using (new Ui(f =>
                {
                    SaveAs("Tests", "", "No name")(f);
                    error = Ui.Get<ErrorProvider>(f, "errorProvider1").GetError(Ui.Get<KryptonTextBox>(f, "txtName"));
                    f.DialogResult = DialogResult.Cancel;
                }))
                    main.Call("btnSaveJob_Click");

                Assert.Equal("Provide a Name", error);
                // This holds only if the save location has no Tests folder before the test runs;
                // it shows nothing was written.
                Assert.False(Directory.Exists(Path.Combine(Configuration.SaveLocation, "Tests")));
            }
        }

        [Fact]
        public void SignsListedFirstCanBeChosenAndDeleteRemovesOnlyTheSignSelectedInTheShownSection()
        {
            using (var main = new MainWindow())
            {
                var job = WizardTests.NewSign(main);
                // An empty section saves the sign at the root of the save location, which the Load
                // dialog shows first.
                job.Save("", "Root", "Sign with no section", null);
                job.Save("Exits", "Exit", "Exit sign", null);
                job.Save("Hazards", "Clear", "Keep clear", null);
                string rootDescription = null;
                using (new Ui(f =>
                {
                    var sections = Ui.Get<KryptonComboBox>(f, "lstSections");
                    var files = Ui.Get<KryptonListBox>(f, "lstFiles");
                    // The list shown first holds the signs saved with no section.
                    files.SelectedIndex = 0;
                    // The description is kept only when Load is enabled, so a null result shows
                    // that picking the first root sign did not make it loadable.
                    rootDescription = Ui.Get<Button>(f, "btnLoad").Enabled ? Ui.Get<Label>(f, "lblDescription").Text : null;
                    sections.SelectedIndex = sections.Items.IndexOf("Exits");
                    files.SelectedIndex = 0;
                    // Switching to Hazards after selecting Exit in Exits leaves nothing selected
                    // in the shown list, so the delete just after must not remove Exit.
                    sections.SelectedIndex = sections.Items.IndexOf("Hazards");
                    Ui.Get<Button>(f, "btnDelete").PerformClick();
                    files.SelectedIndex = 0;
                    // Only this delete has a selection in the shown section, and the Yes answer
                    // confirms its prompt.
                    Ui.Get<Button>(f, "btnDelete").PerformClick();
                    f.DialogResult = DialogResult.Cancel;
                }, Ui.Press(DialogResult.Yes)))
                    main.Call("btnLoadSign_Click");

                Assert.Equal("Sign with no section", rootDescription);
                Assert.True(File.Exists(Path.Combine(Configuration.SaveLocation, "Exits", "Exit.sdfe")));
                Assert.False(File.Exists(Path.Combine(Configuration.SaveLocation, "Hazards", "Clear.sdfe")));
            }
        }

        [Fact]
        public void LoadingASignWithoutItsPaperIsRefused()
        {
            using (var main = new MainWindow())
            {
                var job = WizardTests.NewSign(main);
                // The size is cloned so the page change touches only this job and not the size
                // object it shared.
                job.Size = job.Size.Clone();
                // This width and height make a page that, going by the test's name, the printer
                // has no paper for.
                job.Size.PageWidth = 120;
                job.Size.PageHeight = 80;
                job.Save("Tests", "Postcard", "On paper the printer lacks", null);

                using (var ui = new Ui(LoadSign("Tests", "Postcard"), Ui.Press(DialogResult.OK)))
                {
                    main.Call("btnLoadSign_Click");
                    // The OK answer dismisses the refusal, and it must be the only message shown.
                    Assert.Equal(new[] { Resources.stringUnableToLoadSign }, ui.Messages);
                }
            }
        }

        [Fact]
        public void HealthAndSafetySignsAreListedByPack()
        {
            using (var main = new MainWindow())
            {
                WizardTests.NewSign(main).Save("Tests", "Exit", "Exit sign", null);
                string pack = Path.Combine(Configuration.FileDatabaseLocation, "SafetyPack");
                Directory.CreateDirectory(pack);
                // Overwrite is on so a pack file left by an earlier run does not make the copy
                // fail.
                File.Copy(Path.Combine(Configuration.SaveLocation, "Tests", "Exit.sdfe"), Path.Combine(pack, "HS-Exit.sdfe"), true);
                // The registry value under the pack's key names the file, and the chooser lists
                // packs from these entries.
                Registry.SetStringValue("", @"Updates\SafetyPack\File 0", Path.Combine(pack, "HS-Exit.sdfe"));
                try
                {
                    using (var chooser = new Template())
                    {
                        chooser.Show();
                        var sections = Ui.Get<KryptonComboBox>(chooser, "lstSections");
                        // The Tests section from the save folder is absent, so the chooser lists
                        // registered packs only.
                        Assert.Equal(new object[] { "SafetyPack" }, sections.Items.Cast<object>());
                        sections.SelectedIndex = 0;
                        var items = Ui.Get<KryptonListBox>(chooser, "lstItems");
                        // The item shows the file's name without its extension.
                        Assert.Equal(new object[] { "HS-Exit" }, items.Items.Cast<object>());
                        items.SelectedIndex = 0;
                        Assert.Equal("Exit sign", chooser.SelectedFile.Description);
                    }
                }
                finally
                {
                    // The pack's registry key and folder are removed even when an assertion fails,
                    // so later tests see no pack.
                    Registry.DeleteKey("", @"Updates\SafetyPack");
                    Directory.Delete(pack, true);
                }
            }
        }
    }
}
