/*
 * Checks what the main window loads from the shipped media on start. It expects two vinyl
 * substrates, three sizes, a "Thin Frame" border, five templates and the single "Safety" pictogram
 * section. A referenced paper that is not installed ("Postcard 100 x 60mm") must be listed in
 * MissingMedia, while the installed "Square" is not. The welcome panel must be showing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace Aldevia.LabelPrint.Tests
{
    public class MediaTests
    {
        [Fact]
        public void MainWindowLoadsTheShippedMediaAndReportsTheMissingPaper()
        {
            using (var main = new MainWindow())
            {
                Assert.Equal(new[] { "White Vinyl", "Yellow Vinyl" }, main.Get<List<KryptonCheckButton>>("_substrateButtons").Select(b => b.Text));
                Assert.Equal(3, main.Get<List<KryptonCheckButton>>("_sizeButtons").Count);
                Assert.Contains("Thin Frame", main.Get<List<KryptonCheckButton>>("_borderButtons").Select(b => b.Text));
                Assert.Equal(5, main.Get<List<KryptonCheckButton>>("_templateButtons").Count);
                Assert.Equal(new[] { "Safety" }, main.Get<List<CheckBox>>("_imageSectionButtons").Select(b => b.Text));
                Assert.Contains("Postcard 100 x 60mm", main.MissingMedia);
                Assert.DoesNotContain("Square", main.MissingMedia);
                Assert.True(main.Get<Panel>("pnlWelcome").Visible);
            }
        }
    }
}
