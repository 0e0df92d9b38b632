/*
 * Checks the pictogram catalogue PDF made from the Printers form and the wizard's pictogram step.
 * It uses a test section "TestArrows" with one good and one broken pictogram. The section is
 * installed by writing files under the file database and "File n" values under
 * "Updates\TestArrows". The finally block removes the key, the folder and the PDF.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Aldevia.LabelPrint.Forms;
using Aldevia.LabelPrint.Library;
using iTextSharp.text.pdf;
using Xunit;

namespace Aldevia.LabelPrint.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void CatalogueHasACoverThenAPagePerSectionAndItAndTheWizardSkipABrokenPictogram()
        {
            string pack = Path.Combine(Configuration.FileDatabaseLocation, "TestArrows");
            Directory.CreateDirectory(pack);
            // A blank 40 × 40 PNG is enough for the pictogram to load.
            using (var bitmap = new Bitmap(40, 40)) bitmap.Save(Path.Combine(pack, "up.png"), ImageFormat.Png);
            File.WriteAllText(Path.Combine(pack, "IMG-Up.xml"), "<?xml version=\"1.0\"?><Image><Name>Up arrow</Name><File>up.png</File></Image>");
            // Listings are read from these "File n" registry values, so the XML only shows up once
            // it is registered here.
            Registry.SetStringValue("", @"Updates\TestArrows\File 0", Path.Combine(pack, "IMG-Up.xml"));
            // A pictogram that fails to load adds no cell, and the section's last row still shows.
            File.WriteAllText(Path.Combine(pack, "IMG-Broken.xml"), "not a pictogram");
            Registry.SetStringValue("", @"Updates\TestArrows\File 1", Path.Combine(pack, "IMG-Broken.xml"));
            string pdf = Path.Combine(Path.GetTempPath(), "catalogue-" + Guid.NewGuid() + ".pdf");
            try
            {
                using (var main = new MainWindow())
                {
                    using (new Ui(Ui.FileName(pdf)))
                    using (var printers = new Printers(null))
                    {
                        printers.Show();
                        // The catalogue is written to the pdf path chosen above.
                        Ui.Call(printers, "btnImageDatabase_Click");
                    }
                    // The wizard's pictogram step shows the same section without the broken one.
                    main.Get<System.Collections.Generic.List<System.Windows.Forms.CheckBox>>("_imageSectionButtons").Find(b => b.Text == "TestArrows").Checked = true;
                    // Only "Up arrow" gets a button, so the broken entry is dropped here as well.
                    Assert.Equal(new[] { "Up arrow" }, main.Get<System.Windows.Forms.Control>("tblImages").Controls.Cast<System.Windows.Forms.Control>().Select(b => b.Text));
                }

                var reader = new PdfReader(pdf);
                // The raw page content is decoded as Windows-1252, so text drawn on the page
                // appears as PDF literal strings in parentheses, such as "(Safety)".
                Func<int, string> text = page => Encoding.GetEncoding(1252).GetString(reader.GetPageContent(page));
                // Three pages: a cover without section text, then the shipped "Safety" section
                // (with "Exit" and "Warning"), then "TestArrows".
                Assert.Equal(3, reader.NumberOfPages);
                Assert.DoesNotContain("(Safety)", text(1));
                Assert.Contains("(Safety)", text(2));
                Assert.Contains("(Exit)", text(2));
                Assert.Contains("(Warning)", text(2));
                Assert.Contains("(TestArrows)", text(3));
                Assert.Contains("(Up arrow)", text(3));
                // The reader is closed before the finally block deletes the file.
                reader.Close();
            }
            finally
            {
                Registry.DeleteKey("", @"Updates\TestArrows");
                Directory.Delete(pack, true);
                File.Delete(pdf);
            }
        }
    }
}
