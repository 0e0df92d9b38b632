/*
 * Prints signs into bitmaps and checks where the label colour lands on the sheet, how a rounded
 * corner is cut, and how a refused print or a failing printer is handled. BitmapPrintController
 * takes the place of the printer, and each page becomes a bitmap. Blue and TopOfFirstLabel turn
 * Data.Size label positions in millimetres into pixels on that bitmap.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace Aldevia.LabelPrint.Tests
{
    public class PrintTests
    {
        /// <summary>Draws each printed page into a bitmap at 100 dots per inch.</summary>
        sealed class BitmapPrintController : PrintController
        {
            public readonly List<Bitmap> Pages = new List<Bitmap>();

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // 827 × 1169 pixels at 100 dots per inch is 8.27 × 11.69 inches, an A4 sheet of
                // 210 × 297 mm.
                var page = new Bitmap(827, 1169);
                page.SetResolution(100, 100);
                Pages.Add(page);
                var g = Graphics.FromImage(page);
                g.Clear(Color.White);
                return g;
            }

            /// <summary>
            /// Only the Graphics from OnStartPage is disposed. The bitmap stays in Pages for the
            /// checks.
            /// </summary>
            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e) { e.Graphics.Dispose(); }
        }

        /// <summary>A printer that fails as one that is offline does.</summary>
        sealed class OfflinePrintController : PrintController
        {
            /// <summary>
            /// Throwing at the start of the print means no page is ever drawn.
            /// </summary>
            public override void OnStartPrint(PrintDocument document, PrintEventArgs e) { throw new System.InvalidOperationException("Printer offline"); }
        }

        /// <summary>Whether the page is blue at the centre of the label across, down, in millimetres from its corner.</summary>
        private static bool Blue(Bitmap Page, Data.Size Size, RectangleF Printable, int Across, int Down)
        {
            // PrintableArea is in hundredths of an inch, so × 0.254 gives millimetres, and ÷ 0.254
            // turns millimetres into pixels at 100 dots per inch. For example, FirstLabelLeft 10,
            // a 90 mm width, a 5 mm gap, Across 1 and Left 0 give 10 + 95 + 45 = 150 mm, which is
            // pixel 590.
            double x = Size.FirstLabelLeft + (Size.Width + Size.HorizontalGap) * Across + Size.Width / 2 - Printable.Left * 0.254;
            double y = Size.FirstLabelTop + (Size.Height + Size.VerticalGap) * Down + Size.Height / 2 - Printable.Top * 0.254;
            return Page.GetPixel((int)(x / 0.254), (int)(y / 0.254)).ToArgb() == Color.Blue.ToArgb();
        }

        /// <summary>The first blue row of the page in the column through the first label's centre.</summary>
        private static int TopOfFirstLabel(Bitmap Page, Data.Size Size, RectangleF Printable)
        {
            int x = (int)((Size.FirstLabelLeft + Size.Width / 2 - Printable.Left * 0.254) / 0.254);
            // First throws if the column has no blue pixel at all.
            return Enumerable.Range(0, Page.Height).First(y => Page.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb());
        }

        [Fact]
        public void PrintsTheSignAtTheTickedPanelsMovedByTheAdjustment()
        {
            // The vertical offset for this stock starts at zero, so the stored value after the run
            // is only what the clicks added.
            Registry.SetDecimalValue("", "Vinyl:90x50 - Vertical Offset", 0);
            using (var main = new MainWindow())
            {
                var job = WizardTests.NewSign(main);
                job.Background = Color.Blue;
                main.Call("btnElementsComplete_Click");
                var panels = main.Get<Control>("pnlPrinterPanels");
                Control Tick(string name) => panels.Controls.Find(name, true)[0];
                ((CheckBox)Tick("check_0_0")).Checked = true;
                ((CheckBox)Tick("check_1_2")).Checked = true;
                var printDoc = main.Get<PrintDocument>("printDoc");
                var pages = new BitmapPrintController();
                printDoc.PrintController = pages;
                var printable = printDoc.DefaultPageSettings.PrintableArea;

                main.Get<KryptonCheckButton>("btnPrint").Checked = true;
                // The six alignment clicks come between the two prints, so page 2 shows the moved
                // label.
                for (int i = 0; i < 6; i++)
                    main.Call("btnAlignmentUp_Click");
                main.Get<KryptonCheckButton>("btnPrint").Checked = true;

                Assert.Equal(2, pages.Pages.Count);
                var page = pages.Pages[0];
                for (int across = 0; across < job.Size.LabelsAcross; across++)
                    for (int down = 0; down < job.Size.LabelsDown; down++)
                        Assert.Equal((across == 0 && down == 0) || (across == 1 && down == 2), Blue(page, job.Size, printable, across, down));
                // Page 1 minus page 2 is positive, so "up" moved the label higher. 3 mm is about
                // 11.8 pixels, and the range allows for rounding.
                int moved = TopOfFirstLabel(page, job.Size, printable) - TopOfFirstLabel(pages.Pages[1], job.Size, printable);
                Assert.InRange(moved, 11, 13);
                // Six clicks store an offset of 3, so each click adds 0.5.
                Assert.Equal(3m, Registry.GetDecimalValue("", "Vinyl:90x50 - Vertical Offset"));
            }
        }

        [Fact]
        public void RoundedCornersAreCutToTheRadiusOfTheLabelAsTurned()
        {
            using (var main = new MainWindow())
            {
                // A 90 x 50 mm label turned to portrait, with a 10 mm corner radius: about 39
                // pixels at 100 dots per inch, so 9 pixels in from the corner lies outside the arc.
                var job = WizardTests.NewSign(main);
                job.Background = Color.Blue;
                job.Size.CornerRadius = 10;
                using (var label = (Bitmap)Library.Image.GenerateMainImage(100, job, null, true, true, false))
                {
                    // The bleed width in millimetres, turned into pixels at 100 dots per inch. The
                    // label's corner starts at that point on each axis.
                    int edge = (int)(Configuration.BleedArea * 100 / 25.4m);
                    Assert.Equal(0, label.GetPixel(edge + 9, edge + 9).A);
                }
            }
        }

        [Fact]
        public void PrintIsRefusedWithNoPanelTickedAndCanBeTriedAgainAfterAFailure()
        {
            using (var main = new MainWindow())
            using (var ui = new Ui(Ui.Press(DialogResult.OK), Ui.Press(DialogResult.OK)))
            {
                WizardTests.NewSign(main);
                main.Call("btnElementsComplete_Click");
                var pages = new BitmapPrintController();
                main.Get<PrintDocument>("printDoc").PrintController = pages;

                main.Get<KryptonCheckButton>("btnPrint").Checked = true;

                Assert.Empty(pages.Pages);
                // With no panel ticked, the only message is stringPanels, nothing is printed and
                // the print button is unchecked again.
                Assert.Equal(new[] { Resources.stringPanels }, ui.Messages);
                Assert.False(main.Get<KryptonCheckButton>("btnPrint").Checked);

                ((CheckBox)main.Get<Control>("pnlPrinterPanels").Controls.Find("check_0_0", true)[0]).Checked = true;
                main.Get<PrintDocument>("printDoc").PrintController = new OfflinePrintController();
                main.Get<KryptonCheckButton>("btnPrint").Checked = true;

                // The second message is stringUnableToPrint followed by the exception's own text.
                Assert.Equal(Resources.stringUnableToPrint + "Printer offline", ui.Messages[1]);
                Assert.True(main.Get<KryptonCheckButton>("btnPrint").Enabled);
                // After a failure the button stays enabled and unchecked, so the print can be
                // started again.
                Assert.False(main.Get<KryptonCheckButton>("btnPrint").Checked);
            }
        }
    }
}
