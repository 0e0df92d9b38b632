/*
 * Drives the main window's new-sign wizard by ticking tiles and calling its private handlers, then
 * checks the job and step it ends on. Pick and Step reach the window's private controls and fields
 * by name through Main.Get. NewSign strings the steps together into one fixed portrait sign, and
 * SignFileTests uses it too. The tests cover the step skipped for square and single-orientation
 * sizes, sizes filtered by substrate and included media types, importing pictures from a folder,
 * and Next refused with nothing chosen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;
using ComponentFactory.Krypton.Toolkit;
using Xunit;
using Orientation = Aldevia.LabelPrint.Library.Orientation;

namespace Aldevia.LabelPrint.Tests
{
    public class WizardTests
    {
        /// <summary>Ticks the tile with this text in a step's panel, as a user's click does.</summary>
        internal static void Pick(MainWindow Main, string Panel, string Text)
        {
            // Every control in the panel must be a CheckBox or the cast throws, and First throws
            // when no tile has this text; setting Checked is enough for the window to move to its
            // next step.
            Main.Get<Control>(Panel).Controls.Cast<CheckBox>().First(b => b.Text == Text).Checked = true;
        }

        internal static Steps Step(MainWindow Main) { return Main.Get<Steps>("_currentStep"); }

        /// <summary>A new oblong portrait sign walked from its substrate to the element step.</summary>
        internal static Job NewSign(MainWindow Main)
        {
            Main.Call("btnNewSign_Click");
            Pick(Main, "tblSubstrates", "White Vinyl");
            Pick(Main, "tblSizes", "Oblong 90 x 50mm");
            // Checking the button does not run its click handler, so the handler is called next to
            // record the orientation and advance.
            Main.Get<KryptonCheckButton>("btnPortrait").Checked = true;
            Main.Call("btnPortrait_Click");
            Pick(Main, "tblBorders", "No Border");
            Pick(Main, "tblTemplates", "Portrait text and picture");
            // Checking the first image section fills tblImages with its pictures, so "Exit" can be
            // picked.
            Main.Get<System.Collections.Generic.List<CheckBox>>("_imageSectionButtons")[0].Checked = true;
            Pick(Main, "tblImages", "Exit");
            return Main.Get<Job>("_currentJob");
        }

        [Fact]
        public void NewSignWalksFromSubstrateToTheElementStep()
        {
            using (var main = new MainWindow())
            {
                var job = NewSign(main);

                Assert.Equal(Steps.EditElements, Step(main));
                Assert.Equal("White Vinyl", job.Substrate.Name);
                Assert.Equal("Oblong 90 x 50mm", job.Size.LabelName);
                Assert.Equal(Orientation.Portrait, job.Orientation);
                Assert.Equal("No Border", job.Border.Name);
                Assert.Equal("Portrait text and picture", job.Template.Name);
                Assert.Equal("Exit", job.Template.ContainsImages.Image.Name);
                Assert.NotNull(main.Get<PictureBox>("imgPreview").Image);

                // Choosing the pictogram section again releases the buttons it showed before.
                var section = main.Get<System.Collections.Generic.List<CheckBox>>("_imageSectionButtons")[0];
                // The first shown button is taken before the section is toggled, so its disposal
                // can be checked after.
                var shown = main.Get<Control>("tblImages").Controls[0];
                section.Checked = false;
                section.Checked = true;
                Assert.True(shown.IsDisposed);
            }
        }

        [Fact]
        public void ImportedPictureIsPlacedInTheSignAndPrintStaysInView()
        {
            // A unique folder holding two plain 40 by 40 PNGs gives the import a known set of
            // pictures.
            string folder = Path.Combine(Path.GetTempPath(), "pictures-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "logo", "blue" })
                using (var picture = new Bitmap(40, 40))
                    picture.Save(Path.Combine(folder, name + ".png"));
            try
            {
                using (var main = new MainWindow())
                {
                    main.Call("btnNewSign_Click");
                    Pick(main, "tblSubstrates", "Yellow Vinyl");
                    Pick(main, "tblSizes", "Square 50mm");
                    Pick(main, "tblBorders", "Thin Frame");
                    Pick(main, "tblTemplates", "Square text and picture");
                    main.Call("btnImportGraphic_Click");

                    // The tree names the root folder by an empty name and each folder below it by its own.
                    var tree = main.Get<TreeView>("treeFilesystem");
                    // The walk starts at the unnamed root node.
                    TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "");
                    // The folder path is split on '/' and walked one part at a time, expanding
                    // each node so its children are listed.
                    foreach (string part in folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        node.Expand();
                        node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
                    }
                    // Selecting the folder's node offers its pictures as buttons in tblImages.
                    tree.SelectedNode = node;
                    var offered = main.Get<Control>("tblImages").Controls.Cast<KryptonCheckButton>().ToList();
                    // The names are sorted before comparing, so the order the buttons are listed
                    // in does not matter.
                    Assert.Equal(new[] { "blue", "logo" }, offered.Select(b => b.Text).OrderBy(t => t));
                    offered.First(b => b.Text == "logo").Checked = true;

                    Assert.Equal(Steps.EditElements, Step(main));
                    Assert.Equal("logo", main.Get<Job>("_currentJob").Template.ContainsImages.Image.Name);
                    main.Call("btnElementsComplete_Click");
                    var back = main.Get<Control>("pnlMiddleBack");
                    var adjust = main.Get<Control>("grpPrintAdjust");
                    // The print-adjust group's area is mapped from screen space into
                    // pnlMiddleBack's client space, and it must lie wholly inside it.
                    Assert.True(back.ClientRectangle.Contains(back.RectangleToClient(adjust.RectangleToScreen(adjust.ClientRectangle))));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SizesFollowTheSubstrateAndTheIncludedMediaTypes()
        {
            // Leaving out paper media must hide the paper sizes; the finally block turns the
            // setting back on.
            Registry.SetBooleanValue("", "Include Media Type Paper", false);
            try
            {
                using (var main = new MainWindow())
                {
                    main.Call("btnNewSign_Click");
                    Pick(main, "tblSubstrates", "Yellow Vinyl");
                    // Sizes that do not fit are hidden rather than removed, so only visible tiles
                    // count.
                    var shown = main.Get<Control>("tblSizes").Controls.Cast<Control>().Where(b => b.Visible).Select(b => b.Text);
                    Assert.Equal(new[] { "Square 50mm" }, shown);
                }
            }
            finally
            {
                Registry.SetBooleanValue("", "Include Media Type Paper", true);
            }
        }

        [Fact]
        public void OrientationStepIsSkippedForSquareAndSingleOrientationSizes()
        {
            using (var main = new MainWindow())
            {
                main.Call("btnNewSign_Click");
                Pick(main, "tblSubstrates", "White Vinyl");
                Pick(main, "tblSizes", "Square 50mm");
                // A square size has no orientation to choose, so the wizard jumps to borders and
                // records NA.
                Assert.Equal(Steps.Border, Step(main));
                Assert.Equal(Orientation.NA, main.Get<Job>("_currentJob").Orientation);

                main.Call("btnPrevious_Click");
                // After going back, an oblong size with only a landscape layout also skips the
                // orientation step and records Landscape.
                Pick(main, "tblSizes", "Oblong 60 x 30mm");
                Assert.Equal(Steps.Border, Step(main));
                Assert.Equal(Orientation.Landscape, main.Get<Job>("_currentJob").Orientation);
            }
        }

        [Fact]
        public void NextWithNothingChosenStaysOnItsStep()
        {
            using (var main = new MainWindow())
            using (var ui = new Ui(Ui.Press(DialogResult.OK)))
            {
                main.Call("btnNewSign_Click");
                // Next with no substrate chosen shows a message, which the OK answer dismisses.
                main.Call("btnNext_Click");

                Assert.Equal(Steps.Substrate, Step(main));
                Assert.Equal(new[] { Resources.stringSelectSubstrateFirst }, ui.Messages);
            }
        }
    }
}
