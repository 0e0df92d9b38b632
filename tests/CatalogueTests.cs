using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
        public void CatalogueHasACoverThenAPagePerSectionWithItsPictogramNames()
        {
            string pack = Path.Combine(Configuration.FileDatabaseLocation, "TestArrows");
            Directory.CreateDirectory(pack);
            using (var bitmap = new Bitmap(40, 40)) bitmap.Save(Path.Combine(pack, "up.png"), ImageFormat.Png);
            File.WriteAllText(Path.Combine(pack, "IMG-Up.xml"), "<?xml version=\"1.0\"?><Image><Name>Up arrow</Name><File>up.png</File></Image>");
            Registry.SetStringValue("", @"Updates\TestArrows\File 0", Path.Combine(pack, "IMG-Up.xml"));
            string pdf = Path.Combine(Path.GetTempPath(), "catalogue-" + Guid.NewGuid() + ".pdf");
            try
            {
                using (new MainWindow())
                using (new Ui(Ui.FileName(pdf)))
                using (var printers = new Printers(null))
                {
                    printers.Show();
                    Ui.Call(printers, "btnImageDatabase_Click");
                }

                var reader = new PdfReader(pdf);
                Func<int, string> text = page => Encoding.GetEncoding(1252).GetString(reader.GetPageContent(page));
                Assert.Equal(3, reader.NumberOfPages);
                Assert.DoesNotContain("(Safety)", text(1));
                Assert.Contains("(Safety)", text(2));
                Assert.Contains("(Exit)", text(2));
                Assert.Contains("(Warning)", text(2));
                Assert.Contains("(TestArrows)", text(3));
                Assert.Contains("(Up arrow)", text(3));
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
