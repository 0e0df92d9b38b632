using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Aldevia.LabelPrint.Forms
{
    /// <summary>
    /// Page events of the image catalogue: every page gets a header of the title and the section
    /// it was started for, in two columns, and the footer image at the bottom. The cover page,
    /// the first one when IncludeCover is set, gets neither.
    /// </summary>
    public class TwoColumnHeaderFooter : PdfPageEventHelper
    {
        public Image FooterImage { get; set; }
        public float FooterImageHeight { get; set; }
        public string Title { get; set; }
        public Font HeaderFont { get; set; }
        public bool IncludeCover { get; set; }
        /// <summary>
        /// Section is set before the section's first page is started, so the page keeps the
        /// section it was started for. The first page starts when the document opens, before any
        /// section is set, so it takes the first one set.
        /// </summary>
        public string Section { get { return _section; } set { _section = value; if (_pageSection == null) _pageSection = value; } }

        private string _section;
        private string _pageSection;

        public override void OnStartPage(PdfWriter writer, Document document)
        {
            _pageSection = Section;
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            if (IncludeCover && writer.PageNumber == 1)
                return;

            PdfPTable header = new PdfPTable(2);
            header.TotalWidth = document.PageSize.Width - document.LeftMargin - document.RightMargin;
            header.DefaultCell.Border = Rectangle.BOTTOM_BORDER;
            header.AddCell(new Phrase(Title ?? "", HeaderFont));
            header.DefaultCell.HorizontalAlignment = Element.ALIGN_RIGHT;
            header.AddCell(new Phrase(_pageSection ?? "", HeaderFont));
            header.WriteSelectedRows(0, -1, document.LeftMargin, document.PageSize.Height - document.TopMargin / 2, writer.DirectContent);

            if (FooterImage != null)
                writer.DirectContent.AddImage(FooterImage);
        }
    }
}
