/*
 * Drives the element editing step for a sign made by WizardTests.NewSign, whose template holds one
 * text element and one picture element. Select makes an element active the way the left list does.
 * Each test then calls the window's handlers by name and reads back the ElementInformation values,
 * the element tiles and the preview bitmap.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;
using ComponentFactory.Krypton.Toolkit;
using Xunit;
using static Aldevia.LabelPrint.Data.Template;

namespace Aldevia.LabelPrint.Tests
{
    public class ElementTests
    {
        /// <summary>
        /// A single left-button press, shared by every MouseDown and MouseUp handler call below.
        /// </summary>
        private static readonly MouseEventArgs Press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>Selects the element's tile in the left list, as a click on it does.</summary>
        private static void Select(MainWindow Main, ElementInformation Element)
        {
            // Tiles are matched by reference on Tag. First throws if no tile holds the element.
            var chooser = Main.Get<Control>("tblStepElementLeft").Controls.Cast<ElementChooser>().First(c => c.Tag == Element);
            chooser.Selected = true;
            // Setting Selected does not run the handler here, so the test calls it with the same
            // sender a real click would give.
            Main.Call("element_SelectedChanged", chooser, System.EventArgs.Empty);
        }

        [Fact]
        public void TextFontAndColourShowInTheJobAndThePreview()
        {
            using (var main = new MainWindow())
            {
                var text = WizardTests.NewSign(main).Template.Elements.First(e => e.IsText);
                Select(main, text);

                main.Get<KryptonTextBox>("txtElementText").Text = "Hello";
                var fonts = main.Get<KryptonComboBox>("lstFonts");
                // A font other than the current one is picked, so that the change can be seen.
                string font = fonts.Items.Cast<object>().Select(i => i.ToString()).First(f => f != text.CurrentFont.Name);
                fonts.SelectedIndex = fonts.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(font);
                // The colour button is clicked before the plate is set, as a user would do.
                main.Call("btnColourDropdown_Click");
                main.Get<Office2007ColorPlate>("_textColourChooser").SelectedColor = Color.Red;
                main.Call("plate_SelectedColorChanged");
                // One timer tick draws the preview into _mainImage.
                main.Call("tmrPreview_Tick");

                Assert.Equal("Hello", text.Value);
                Assert.Equal(font, text.CurrentFont.Name);
                Assert.Equal(Color.Red.ToArgb(), text.CurrentColour.ToArgb());
                var preview = (Bitmap)main.Get<System.Drawing.Image>("_mainImage");
                // More than 20 pure red pixels in the top third of the preview count as the text
                // being drawn in red.
                int red = 0;
                for (int x = 0; x < preview.Width; x++)
                    for (int y = 0; y < preview.Height / 3; y++)
                        if (preview.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) red++;
                Assert.True(red > 20, "the text is drawn in red");

                // Each preview releases the one before it.
                main.Call("tmrPreview_Tick");
                // Reading Width of a disposed GDI+ Bitmap throws ArgumentException, which shows
                // the next tick released the old preview.
                Assert.Throws<System.ArgumentException>(() => preview.Width);

                // Pasted text that is not a whole number gives the smallest size.
                main.Get<KryptonTextBox>("txtFontSize").Text = "20pt";
                Assert.Equal(1, text.CurrentFont.Size);
            }
        }

        [Fact]
        public void MoveResizeAndTypedPositionChangeTheElement()
        {
            using (var main = new MainWindow())
            {
                var text = WizardTests.NewSign(main).Template.Elements.First(e => e.IsText);
                Select(main, text);
                var start = text.CurrentPosition;

                // One tick while the button is held moves X by exactly 1.
                main.Call("btnMoveRight_MouseDown", main.Form, Press);
                main.Call("tmrMove_Tick");
                main.Call("btnMoveRight_MouseUp", main.Form, Press);
                Assert.Equal(start.X + 1, text.CurrentPosition.X);

                main.Call("btnIncreaseHorizontal_MouseDown", main.Form, Press);
                main.Call("tmrMove_Tick");
                main.Call("btnIncreaseHorizontal_MouseUp", main.Form, Press);
                // After the move X is start + 1. Growing the width then brings X back to start and
                // adds 2 to the width, so the element grows one unit on each side.
                Assert.Equal(start.X, text.CurrentPosition.X);
                Assert.Equal(start.Width + 2, text.CurrentPosition.Width);

                main.Get<KryptonTextBox>("txtYPos").Text = "20";
                main.Get<KryptonTextBox>("txtXPos").Text = "150";
                // Y = 20 is kept as typed, but X = 150 ends at 100.
                Assert.Equal(new PointF(100, 20), text.CurrentPosition.Location);
            }
        }

        [Fact]
        public void LayersSwapAndElementsAreAddedAndRemoved()
        {
            using (var main = new MainWindow())
            {
                var template = WizardTests.NewSign(main).Template;
                var text = template.Elements.First(e => e.IsText);
                var picture = template.Elements.First(e => !e.IsText);
                Select(main, text);

                main.Call("btnLayerDown_Click");
                // Text starts at sequence 1 and the picture at 2. Moving the text down swaps them
                // to 2 and 1.
                Assert.Equal(new[] { 2, 1 }, new[] { text.CurrentSequence, picture.CurrentSequence });
                main.Call("btnLayerUp_Click");
                Assert.Equal(new[] { 1, 2 }, new[] { text.CurrentSequence, picture.CurrentSequence });

                var list = main.Get<Control>("tblStepElementLeft").Controls;
                main.Call("btnAddText_Click");
                var added = main.Get<ElementInformation>("_activeElement");
                Assert.Equal(3, template.Elements.Length);
                // Adding a text element gives three elements but four tiles in the left list, one
                // more than the element count.
                Assert.Equal(4, list.Count);
                Assert.True(added.IsText && added.ManualAddition);

                main.Call("btnRemoveElement_Click");
                // Removing the element only hides it, and its tile leaves the list.
                Assert.False(added.Visible);
                Assert.Equal(3, list.Count);
            }
        }
    }
}
