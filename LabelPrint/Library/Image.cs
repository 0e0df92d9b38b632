/*
 * Renders a label job into a bitmap at a requested DPI. The canvas is sized from the job's
 * millimetre dimensions plus bleed. The border image, the visible template elements (text,
 * pictures and border shapes), an optional grid and the corner masks are then painted in order
 * through one Graphics. Element positions are stored per 100 of the template area, so one layout
 * renders at screen or print resolution. After painting, white is keyed out; depending on the
 * flags the image is then returned plain or composited onto the substrate, and the bleed band is
 * shaded. ImageResize and SetOpacity always return new bitmaps that the caller owns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Aldevia.LabelPrint.Data;
using static Aldevia.LabelPrint.Data.Template;

namespace Aldevia.LabelPrint.Library
{
   /// <summary>
   /// Inside this namespace the bare name Image resolves to this class, which is why the drawing
   /// type is always written as System.Drawing.Image.
   /// </summary>
   public class Image
    {
       /// <summary>
       /// DPIScreen also serves as the divisor for element positions, so a stored Left of 50 means
       /// half the template area's width at any output DPI.
       /// </summary>
       public const double 
           DPIScreen = 100.00,
           DPIPrint = 300.00;

       /// <summary>
       /// Resize the image to the specified width and height.
       /// Maintains Image Ratio
       /// </summary>
       /// <param name="Original">The image to resize.</param>
       /// <param name="MaxWidth">The width to resize to.</param>
       /// <param name="MaxHeight">The height to resize to.</param>
       /// <param name="ExpandIfRequired">Expand to fit</param>
       /// <returns>The resized image.</returns>
       public static System.Drawing.Image ImageResize(System.Drawing.Image Original, int MaxWidth, int MaxHeight, bool ExpandIfRequired = false)
       {
           // Stays null when the resize throws, so callers get null instead of an exception.
           System.Drawing.Image FinalImage = null;

           // Any exception in here, including a null Original dereferenced below, is swallowed by
           // the catch and turned into a null result.
           try
           {
               // Clamping to at least 1 keeps the ratio above zero and gives the Bitmap
               // constructor a positive size.
               if (MaxWidth <= 0) { MaxWidth = 1; }
               if (MaxHeight <= 0) { MaxHeight = 1; }

               //Don't Expand if Image is smaller than MaxWidth and MaxHeight
               if (!(Original.Width <= MaxWidth && Original.Height < MaxHeight && !ExpandIfRequired))
               {
                   //Get a ratio to Resize Image
                   double ratio = Math.Min((double)MaxWidth / (double)Original.Width, (double)MaxHeight / (double)Original.Height);

                   //Calculate Width and Height for image
                   int Width = (int)(Original.Width * ratio);
                   // The smaller of the two scale factors is used, so one side reaches its maximum
                   // and the other stays within bounds: 400x200 into 100x100 gives ratio min(0.25,
                   // 0.5) = 0.25, hence 100x50.
                   int Height = (int)(Original.Height * ratio);

                   // Truncation can reach zero for thin images: 1000x1 into 100x100 gives ratio
                   // 0.1, and a height of (int)0.1 = 0 is lifted to 1.
                   if (Width <= 0) { Width = 1; }
                   if (Height <= 0) { Height = 1; }

                   // Bitmap(Image, Size) draws the source scaled into a new bitmap; Original is
                   // left to its caller.
                   FinalImage = new Bitmap(Original, new System.Drawing.Size(Width, Height));
               }
               else{FinalImage = new Bitmap(Original);}

           }
           catch {
               // A failed resize returns null; both branches otherwise produce a new Bitmap.
               return null;}

           // Always a new object, so the caller may dispose it without touching Original.
           return FinalImage;
       }

       /// <summary>
       /// Builds a region covering every horizontal run of pixels whose colour differs from the
       /// top-left pixel, one rectangle one pixel tall per run. For a row where T is the corner
       /// colour, TTAAATA yields runs at x=2 (width 3) and x=6 (width 1). Each pixel is read with
       /// GetPixel, so cost grows with the bitmap's area.
       /// </summary>
       public static Region GetRegion(Bitmap bitmap)
       {
           System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
           int x = 0;
           // The colour at (0,0) is treated as the background to exclude.
           Color transparentColor = bitmap.GetPixel(0, 0);
           for (int y = 0; y < bitmap.Height; y++)
           {
               // Run start is reset at the beginning of each row.
               x = 0;
               for (int xx = 0; xx < bitmap.Width; xx++)
               {
                   if (bitmap.GetPixel(xx, y) != transparentColor)
                   {
                       // Records where the current run of non-background pixels begins.
                       x = xx;
                       xx = x;
                       // Advances to the first background pixel or to the row end; the for-loop
                       // increment then steps past that background pixel, which cannot start a
                       // run.
                       while (xx < bitmap.Width)
                       {
                           if (bitmap.GetPixel(xx, y) == transparentColor)
                               break;
                           ++xx;
                       }
                       // Width xx - x spans the run, excluding the pixel that stopped it.
                       path.AddRectangle(new Rectangle(x, y, xx - x, 1));
                   }
               }
           }
           return new Region(path);
       }

        /// <summary>
        /// Returns the bounds of the glyph outlines rather than the layout box, so X and Y give the
        /// ink's offset from the origin, which callers use to shift drawing. The emSize converts
        /// points to device pixels with the Graphics' DPI: 12pt at 300 DPI gives 300 * 12 / 72 =
        /// 50.
        /// </summary>
        private static System.Drawing.RectangleF MeasureDisplayStringWidth(System.Drawing.Graphics graphics, string text, Font font, StringFormat format)
        {
            System.Drawing.Drawing2D.GraphicsPath objPath = new System.Drawing.Drawing2D.GraphicsPath();
            objPath.AddString(text, font.FontFamily, (int) font.Style, graphics.DpiX * font.SizeInPoints / 72.0f, new Point(0, 0), format);

            return objPath.GetBounds();
        }

        /// <summary>
        /// Draws an Image from the current job
        /// </summary>
        /// <param name="DPI">the required DPI - Screen = 100, Print = 300</param>
        /// <param name="CurrentJob">Job</param>
        /// <param name="Production">True if the image is from the projector or project wire, False if the screen/design</param>
        /// <param name="PrintVersion">True if this is the print version, False if the screen version</param>
        /// <param name="GridOn">If true draws a lined grid behind the template, false no grid</param>
        public static System.Drawing.Image GenerateMainImage(double DPI, Job CurrentJob, ElementInformation activeElement, bool Production, bool PrintVersion, bool GridOn = false)
        {
            // Returned as-is after an exception: null if the failure came before the canvas was
            // created, otherwise a partly drawn bitmap.
            Bitmap FinalImage = null;

            try
            {
                // PrintArea is the bleed per side in pixels and MarginArea the border offset per
                // side in pixels; both stay zero when not configured.
                Point PrintArea = new Point(0,  0),
                    MarginArea = new Point(0, 0);

                // Label width and height in millimetres after orientation is applied, as shown by
                // the later DPI / 25.4 conversions.
                double 
                Width, Height;

                // Reference size for mapping the border's InternalArea onto the canvas: the border
                // image's pixel size, or the label's millimetre size when there is no border
                // image.
                int bWidth, bHeight;

                // NA keeps the stored dimensions; Landscape puts the longer side across and any
                // other orientation puts it down, so a 50x100 job in Landscape becomes 100 wide
                // and 50 tall.
                if (CurrentJob.Orientation == Orientation.NA)
                {
                    Width = CurrentJob.Size.Width;
                    Height = CurrentJob.Size.Height;

                    bWidth = CurrentJob.Border.Image == null ? (int)Width : CurrentJob.Border.Image.Width;
                    bHeight = CurrentJob.Border.Image == null ? (int)Height : CurrentJob.Border.Image.Height;
                }
                else if (CurrentJob.Orientation == Orientation.Landscape)
                {
                    Width = Math.Max(CurrentJob.Size.Width, CurrentJob.Size.Height);
                    Height = Math.Min(CurrentJob.Size.Width, CurrentJob.Size.Height);

                    // The border image's dimensions are swapped the same way so that ScaleX and
                    // ScaleY compare like sides.
                    bWidth = CurrentJob.Border.Image == null ? (int)Width : Math.Max(CurrentJob.Border.Image.Width, CurrentJob.Border.Image.Height);
                    bHeight = CurrentJob.Border.Image == null ? (int)Height : Math.Min(CurrentJob.Border.Image.Width, CurrentJob.Border.Image.Height);
                }
                else
                {
                    Width = Math.Min(CurrentJob.Size.Width, CurrentJob.Size.Height);
                    Height = Math.Max(CurrentJob.Size.Width, CurrentJob.Size.Height);

                    bWidth = CurrentJob.Border.Image == null ? (int)Width : Math.Min(CurrentJob.Border.Image.Width, CurrentJob.Border.Image.Height);
                    bHeight = CurrentJob.Border.Image == null ? (int)Height : Math.Max(CurrentJob.Border.Image.Width, CurrentJob.Border.Image.Height);
                }

                // Millimetres to pixels: a 3 mm bleed at 300 DPI is 3 * 300 / 25.4 = 35.4,
                // truncated to 35.
                if (Configuration.BleedArea > 0)
                {
                    PrintArea = new Point((int)((Configuration.BleedArea) * ((decimal)DPI) / 25.4M),
                       (int)((Configuration.BleedArea) * ((decimal)DPI) / 25.4M));
                }

                // Same millimetre-to-pixel conversion for the border offset.
                if (Configuration.BorderOffset > 0)
                {
                    MarginArea = new Point((int)((Configuration.BorderOffset) * ((decimal)DPI) / 25.4M),
                       (int)((Configuration.BorderOffset) * ((decimal)DPI) / 25.4M));
                }

                // Canvas is the label size in pixels plus bleed on both sides: 100 mm at 300 DPI
                // is 1181 pixels, plus 2 * 35 bleed gives 1251.
                int width = (int)(Width * DPI / 25.4) + (PrintArea.X * 2);
                int height = (int)(Height * DPI / 25.4) + (PrintArea.Y * 2);
                // A non-positive size falls back to 10 pixels so the Bitmap can still be created.
                if (width <= 0) { width = 10; }
                if (height <= 0) { height = 10; }

                FinalImage = new Bitmap(width, height);
                FinalImage.SetResolution((int)DPI, (int)DPI);

                // Maps border-reference units onto canvas pixels: a 1000-pixel-wide border image
                // on a 1251-pixel canvas gives ScaleX 1.251.
                float ScaleX = (float)FinalImage.Width / (float)bWidth;
                float ScaleY = (float)FinalImage.Height / (float)bHeight;
                
                // InternalArea is in border-image coordinates; it is scaled to the canvas and
                // shifted in by the bleed.
                Point ActualPrintArea = new Point((int)(CurrentJob.Border.InternalArea.Left * ScaleX) + PrintArea.X,
                    (int)(CurrentJob.Border.InternalArea.Top * ScaleY) + PrintArea.Y);

                // The scaled internal size is reduced by the bleed on both sides.
                System.Drawing.Size ActualPrintSize = new System.Drawing.Size((int)(CurrentJob.Border.InternalArea.Width * ScaleX) - (2 * PrintArea.X),
                    (int)(CurrentJob.Border.InternalArea.Height * ScaleY) - (2 * PrintArea.Y));

                Rectangle TemplateArea = new Rectangle();

                // A reference side under 100 triggers this branch, which also happens without a
                // border image whenever a label side is under 100 mm, since bWidth and bHeight
                // then hold millimetres.
                if (bHeight < 100 || bWidth < 100)
                {
                    // project wire tube
                    TemplateArea = new Rectangle(PrintArea.X, PrintArea.Y, FinalImage.Size.Width - (PrintArea.X * 2) - 1, FinalImage.Size.Height - (PrintArea.Y * 2) - 2);
                }
                else
                {
                    //setup the base area
                    TemplateArea = new Rectangle(ActualPrintArea, ActualPrintSize);

                    //for checking, if the width or height is zero revert back to the original 
                    if (TemplateArea.Width <= 0 || TemplateArea.Height <= 0)
                    {
                        // Falls back to the whole canvas inside the bleed, one pixel narrower and
                        // two pixels shorter.
                        TemplateArea = new Rectangle(PrintArea.X, PrintArea.Y, FinalImage.Size.Width - (PrintArea.X * 2) - 1, FinalImage.Size.Height - (PrintArea.Y * 2) - 2);
                    }
                }

                //adjust with the required margin 
                TemplateArea.Inflate(-MarginArea.X, -MarginArea.Y);

                if (CurrentJob.Background == Color.Transparent)
                {
                    FinalImage.MakeTransparent();
                }

                // One Graphics paints the whole page; it is disposed before white is keyed out, so
                // every layer must be drawn before then.
                Graphics g = Graphics.FromImage(FinalImage);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                //if the background is transparent we dont need a background drawn, otherwise do fill it with the required colour.
                if(CurrentJob.Background != Color.Transparent)
                    g.FillRectangle(CurrentJob.Brush, new Rectangle(new Point(0, 0), FinalImage.Size));

                //if the border image is present, paint it
                if (CurrentJob.Border != null && CurrentJob.Border.Image != null)
                {
                    // The border image fills the canvas inside bleed and margin, not the
                    // TemplateArea.
                    Rectangle r = new Rectangle(0, 0, FinalImage.Width, FinalImage.Height);
                    r.Inflate(-PrintArea.X, -PrintArea.Y);
                    r.Inflate(-MarginArea.X, -MarginArea.Y);

                    g.DrawImage(CurrentJob.Border.Image, r);
                }

                //order the paint sequence, as the layers can get jumbled up in the wash
                ElementInformation[] Els = CurrentJob.Template.Elements.Where(x => x.Visible).OrderBy(x => x.CurrentSequence).ToArray();

                // Elements arrive in ascending CurrentSequence, so later elements paint over
                // earlier ones.
                foreach (ElementInformation el in Els)
                {
                    if (el.Visible)
                    {
                        //first calculate the position of the element
                        Rectangle CurrentRectangle = new Rectangle((int)(TemplateArea.Left + (TemplateArea.Width * ((double)el.CurrentPosition.Left / DPIScreen))),
                            (int)(TemplateArea.Top + (TemplateArea.Height * ((double)el.CurrentPosition.Top / DPIScreen))),
                            (int)(TemplateArea.Width * ((double)el.CurrentPosition.Width / DPIScreen)),
                            (int)(TemplateArea.Height * ((double)el.CurrentPosition.Height / DPIScreen)));

                        // Positions are per 100 of TemplateArea: Left 25 and Width 50 on a
                        // 1000-pixel area give X = Left + 250 and width 500. Elements that round
                        // to zero size are skipped.
                        if (CurrentRectangle.Width > 0 && CurrentRectangle.Height > 0)
                        {
                            //first draw the background if it is set to another colour
                            if (el.CurrentBackgroundColour != Color.Transparent 
                                &&
                                !el.IsBorder)
                            {
                                // Border elements are left unfilled here because their
                                // BrushBackground is used as the stroke colour further down.
                                g.FillRectangle(el.BrushBackground, CurrentRectangle);
                            }

                            // Text is measured, drawn into its own bitmap cropped to the ink
                            // bounds, rotated, then centred, cropped and aligned into
                            // CurrentRectangle.
                            if (el.IsText && !String.IsNullOrWhiteSpace(el.Value))
                            {
                                Bitmap elementImage = null;
                                //create a string format for painting
                                StringFormat sf = new StringFormat
                                {
                                    Alignment = el.CurrentTextAlignment == (TextAlignment.Centre) ? StringAlignment.Center : el.CurrentTextAlignment == TextAlignment.Right ? StringAlignment.Far : StringAlignment.Near,
                                    LineAlignment = StringAlignment.Near,
                                    Trimming = StringTrimming.None,
                                    FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoFontFallback | StringFormatFlags.NoWrap | StringFormatFlags.NoClip
                                };

                                //test to see if the current font will fit within the rectangle we have allocated for the text - if not size down
                                RectangleF strSize = MeasureDisplayStringWidth(g, el.Value, el.CurrentFont.Font, sf);

                                // Centred text gets a measuring box widened to the whole element
                                // width from 0, so Center alignment centres across the element.
                                if (el.CurrentTextAlignment == TextAlignment.Centre)
                                {
                                    strSize.X = 0;
                                    strSize.Width = CurrentRectangle.Width;
                                }

                                // Nothing is drawn when the measured ink has no area.
                                if (strSize.Height > 0 && strSize.Width > 0)
                                {
                                    // Left-aligned text wider than its element is cut to the
                                    // element width; right-aligned text keeps its measured width.
                                    if (strSize.Width > CurrentRectangle.Width && el.CurrentTextAlignment == TextAlignment.Left)
                                        strSize.Width = CurrentRectangle.Width;

                                    strSize.Height = strSize.Height + 1;           //this line added with respect to marking graphs null space below text

                                    // The Bitmap(int, int, Graphics) constructor takes its
                                    // resolution from g, so the text bitmap matches the canvas
                                    // DPI; the float bounds are truncated.
                                    elementImage = new Bitmap((int)strSize.Width, (int)strSize.Height, g);
                                    elementImage.MakeTransparent();

                                    Graphics g2 = Graphics.FromImage(elementImage);
                                    g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                    g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                                    if (el.CurrentTextAlignment == TextAlignment.Centre)
                                    {
                                        // Shifting the layout origin by -Top puts the first row of
                                        // ink at row 0 of the bitmap.
                                        g2.DrawString(el.Value, el.CurrentFont.Font, el.Brush,
                                            new RectangleF(0, -strSize.Top, elementImage.Width, elementImage.Height), sf);
                                    }
                                    else if (el.CurrentTextAlignment == TextAlignment.Left)
                                    {
                                        // Also shifting by -Left puts the first ink column at
                                        // column 0.
                                        g2.DrawString(el.Value, el.CurrentFont.Font, el.Brush,
                                            new RectangleF(-strSize.Left, -strSize.Top, elementImage.Width, elementImage.Height), sf);
                                    }
                                    else
                                    {
                                        // For right alignment the layout box ends at the bitmap
                                        // width minus the ink's right bound.
                                        g2.DrawString(el.Value, el.CurrentFont.Font, el.Brush,
                                                new RectangleF(0, -strSize.Top, elementImage.Width - strSize.Right, elementImage.Height), sf);
                                    }

                                    // Rotation happens after drawing; 90 and 270 swap the bitmap's
                                    // width and height, and the placement below uses the rotated
                                    // size. Other values leave the text upright.
                                    switch (el.CurrentRotation)
                                    {
                                        case Rotation.Rotation90:
                                            elementImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                            break;
                                        case Rotation.Rotation180:
                                            elementImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                            break;
                                        case Rotation.Rotation270:
                                            elementImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                            break;
                                    }

                                    g2.Dispose(); g2 = null;


                                    // The text bitmap starts centred on the element rectangle.
                                    Rectangle r = new Rectangle(CurrentRectangle.Left + (CurrentRectangle.Width / 2) - (elementImage.Width / 2),
                                                CurrentRectangle.Top + (CurrentRectangle.Height / 2) - (elementImage.Height / 2),
                                                elementImage.Width, elementImage.Height);

                                    int offsetY = 0, offsetX = 0;

                                    // Too-tall text keeps its middle rows: 120 rows into a 100-row
                                    // element gives offsetY 10, so rows 10 to 109 are copied.
                                    if (r.Height > CurrentRectangle.Height)
                                    {
                                        offsetY = (r.Height - CurrentRectangle.Height) / 2;
                                        r.Y = CurrentRectangle.Y;
                                        r.Height = CurrentRectangle.Height;
                                    }

                                    // Too-wide centred text keeps the middle columns; otherwise
                                    // the whole overflow becomes the offset, so 300 columns into
                                    // 200 gives offsetX 100 and the rightmost 200 are kept.
                                    if (r.Width > CurrentRectangle.Width)
                                    {
                                        if (el.CurrentTextAlignment == TextAlignment.Centre)
                                        {
                                            offsetX = (r.Width - CurrentRectangle.Width) / 2;
                                        }
                                        else
                                        {
                                            offsetX = (r.Width - CurrentRectangle.Width);
                                        }
          
                                        r.X = CurrentRectangle.X;
                                        r.Width = CurrentRectangle.Width;
                                    }

                                    // Left and right alignment override the centred X; centred
                                    // text keeps it.
                                    if (el.CurrentTextAlignment == TextAlignment.Left)
                                    {
                                        r.X = CurrentRectangle.Left;
                                    }
                                    else if (el.CurrentTextAlignment == TextAlignment.Right)
                                    {
                                        r.X = CurrentRectangle.Right - r.Width;
                                    }

                                    // Opacity is 0 to 255, and 255 is drawn unchanged; the
                                    // opaque text bitmap is released once copied.
                                    if (el.Opacity < 255)
                                    {
                                        Bitmap opaqueImage = elementImage;
                                        elementImage = SetOpacity(elementImage, el.Opacity);
                                        opaqueImage.Dispose();
                                    }

                                    // The source rectangle is the same size as r, so the cropped
                                    // region is copied without scaling.
                                    g.DrawImage(elementImage, r, new Rectangle(offsetX, offsetY, r.Width, r.Height), GraphicsUnit.Pixel);
                                    elementImage.Dispose(); elementImage = null;
                                }
                            }
                            else if (!el.IsText && !el.IsBorder && el.Image != null)
                            {
                                // Pictures are scaled to fit the element while keeping their
                                // aspect ratio, enlarging small ones as well.
                                System.Drawing.Image newImage = ImageResize(el.Image.Bitmap, CurrentRectangle.Width, CurrentRectangle.Height, true);

                                // Same opacity swap as for text: the faded copy replaces the
                                // scaled image and the scaled one is released.
                                if (el.Opacity < 255)
                                {
                                    System.Drawing.Image opaqueImage = newImage;
                                    newImage = SetOpacity(newImage, el.Opacity);
                                    opaqueImage.Dispose();
                                }


                                // Centres the picture within the element: a 200-wide image in a
                                // 300-wide rectangle starts 50 pixels in.
                                g.DrawImage(newImage,
                                    CurrentRectangle.Left + ((CurrentRectangle.Width - newImage.Width) / 2),
                                    CurrentRectangle.Top + ((CurrentRectangle.Height - newImage.Height) / 2),
                                    newImage.Width,
                                    newImage.Height);
                                newImage.Dispose();

                            }
                            else if(el.IsBorder)
                            {
                                 // Border elements are an outline path that is stroked, not
                                 // filled.
                                 System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

                                // create a entire rectangle path - force no border
                                if (el.CornerRadius == 0)
                                {
                                    path.StartFigure();
                                    path.AddRectangle(CurrentRectangle);
                                    path.CloseFigure();
                                }
                                else
                                {
                                    // CornerRadius is a percentage of each side, so corners can be
                                    // elliptical: 20 on a 400x200 element gives radii of 80 and
                                    // 40.
                                    float rxx = ((float) CurrentRectangle.Width / 100.0F) * el.CornerRadius;
                                    float ryy = ((float) CurrentRectangle.Height / 100.0F) * el.CornerRadius;

                                    // Traced clockwise from the top edge: each straight side is
                                    // followed by the arc of the next corner, with arcs starting
                                    // at 270, 0, 90 and 180 degrees.
                                    path.StartFigure();
                                    path.AddLine(new PointF(CurrentRectangle.Left + rxx, CurrentRectangle.Top), new PointF(CurrentRectangle.Right - rxx, CurrentRectangle.Top));
                                    path.AddArc(new RectangleF(CurrentRectangle.Right - rxx * 2.0F, CurrentRectangle.Top, rxx * 2.0F, ryy * 2.0F), 270.0F, 90.0F);
                                    path.AddLine(new PointF(CurrentRectangle.Right, CurrentRectangle.Top + ryy), new PointF(CurrentRectangle.Right, CurrentRectangle.Bottom - ryy));
                                    path.AddArc(new RectangleF(CurrentRectangle.Right - rxx * 2.0F, CurrentRectangle.Bottom - ryy * 2.0F, rxx * 2.0F, ryy * 2.0F), 0.0F, 90.0F);
                                    path.AddLine(new PointF(CurrentRectangle.Right - rxx, CurrentRectangle.Bottom), new PointF(CurrentRectangle.Left + rxx, CurrentRectangle.Bottom));
                                    path.AddArc(new RectangleF(CurrentRectangle.Left, CurrentRectangle.Bottom - ryy * 2.0F, rxx * 2.0F, ryy * 2.0F), 90.0F, 90.0F);
                                    path.AddLine(new PointF(CurrentRectangle.Left, CurrentRectangle.Bottom - ryy), new PointF(CurrentRectangle.Left, CurrentRectangle.Top + ryy));
                                    path.AddArc(new RectangleF(CurrentRectangle.Left, CurrentRectangle.Top, rxx * 2.0F, ryy * 2.0F), 180.0F, 90.0F);
                                    path.CloseFigure();
                                }

                                // BorderWidth is also a percentage of the element width (2 on 400
                                // pixels gives an 8-pixel pen); the pen straddles the path, so
                                // half its width falls outside the rectangle.
                                Pen borderPen = new Pen(el.BrushBackground, ((float) CurrentRectangle.Width / 100.0F) * el.BorderWidth);
                                g.DrawPath(borderPen, path);
                                borderPen.Dispose();
                            }

                            //hilight the selected element
                            if (el == activeElement)
                                g.DrawRectangle(Pens.Black, CurrentRectangle);
                        }
                    }
                }

                //Draw a grid
                if (GridOn)
                {
                    // Three lines each way at quarter positions, using integer division: a
                    // 1251-wide canvas gets lines at 312, 624 and 936.
                    for (int xx = 1; xx < 4; xx++)
                    {
                        g.DrawLine(Pens.SlateGray, (FinalImage.Width / 4) * xx, 0, (FinalImage.Width / 4) * xx, FinalImage.Height);
                        g.DrawLine(Pens.SlateGray, 0, (FinalImage.Height / 4) * xx, FinalImage.Width, (FinalImage.Height / 4) * xx);
                    }
                }

                //add the corner radius etc to the base image
                if (CurrentJob.Size.CornerRadius > 0)
                {
                    // TemplateArea.Width / Width (the label's width as drawn, after orientation)
                    // gives pixels per millimetre, so cr is the label's corner radius in pixels.
                    // The division is done on a double Width, so the fraction is kept.
                    float cr = (float)(TemplateArea.Width / Width) * CurrentJob.Size.CornerRadius;

                    // Four separate closed figures, one per corner, each a wedge between the arc
                    // and the corner point. The right and bottom corners are measured back from
                    // the canvas edges by TemplateArea.Left and TemplateArea.Top.
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    //create a entire rectangle path - force no border
                    path.StartFigure();
                    path.AddLine(new PointF(TemplateArea.Left, TemplateArea.Top), new PointF(cr + TemplateArea.Left, TemplateArea.Top));              //top left
                    path.AddArc(new RectangleF(TemplateArea.Left, TemplateArea.Top, cr * 2, cr * 2), 180, 90);
                    path.AddLine(new PointF(TemplateArea.Left, cr + TemplateArea.Top), new PointF(TemplateArea.Left, TemplateArea.Top));          //left
                    path.CloseFigure();
                    path.StartFigure();
                    path.AddLine(new PointF(FinalImage.Width - TemplateArea.Left, TemplateArea.Top), new PointF(FinalImage.Width - cr - TemplateArea.Left, TemplateArea.Top));      //top right
                    path.AddArc(new RectangleF(FinalImage.Width - cr * 2 - TemplateArea.Left, TemplateArea.Top, cr * 2, cr * 2), 270, 90);
                    path.AddLine(new PointF(FinalImage.Width - TemplateArea.Left, cr), new PointF(FinalImage.Width - TemplateArea.Left, TemplateArea.Top));      //right
                    path.CloseFigure();
                    path.StartFigure();
                    path.AddLine(new PointF(FinalImage.Width - TemplateArea.Left, FinalImage.Height - TemplateArea.Top), new PointF(FinalImage.Width - cr - TemplateArea.Left, FinalImage.Height - TemplateArea.Top));          //base right
                    path.AddArc(new RectangleF(FinalImage.Width - cr * 2 - TemplateArea.Left, FinalImage.Height - cr * 2 - TemplateArea.Top, cr * 2, cr * 2), 0, 90);
                    path.AddLine(new PointF(FinalImage.Width - TemplateArea.Left, FinalImage.Height - TemplateArea.Top - cr), new PointF(FinalImage.Width - TemplateArea.Left, FinalImage.Height - TemplateArea.Top));
                    path.CloseFigure();
                    path.StartFigure();
                    path.AddLine(new PointF(TemplateArea.Left, FinalImage.Height - TemplateArea.Top), new PointF(TemplateArea.Left, FinalImage.Height - TemplateArea.Top));          //base left
                    path.AddArc(new RectangleF(TemplateArea.Left, FinalImage.Height - cr * 2 - TemplateArea.Top, cr * 2, cr * 2), 90, 90);
                    path.AddLine(new PointF(TemplateArea.Left, FinalImage.Height - TemplateArea.Top - cr), new PointF(TemplateArea.Left, FinalImage.Height - TemplateArea.Top));
                    path.CloseFigure();

                    // The corner wedges are painted white so that the white keying below turns
                    // them transparent.
                    g.FillPath(Brushes.White, path);
                }
                // In the next step every pure-white pixel becomes transparent, including white
                // backgrounds and white text as well as the corner masks.
                g.Dispose();

                //always make the image transparent in the final image

                FinalImage.MakeTransparent(Color.White);
                FinalImage.SetResolution((int)DPI, (int)DPI);

                // The print version returns here without substrate or bleed shading. The design
                // view is merged onto the substrate, and every non-print result gets the bleed
                // shading.
                if (PrintVersion)
                {
                    //return the plain version for the print wire to use
                    return FinalImage;
                }
                else if (!Production)
                {
                    //merge with the substrate and return this for the visualiser / Photoshop wire

                    Bitmap FinalWithSub = new Bitmap(FinalImage.Size.Width, FinalImage.Size.Height);
                    FinalWithSub.SetResolution((int)DPI, (int)DPI);

                    g = Graphics.FromImage(FinalWithSub);

                    // The substrate is stretched across the whole canvas first, so transparent
                    // parts of the label show it through.
                    g.DrawImage(CurrentJob.Substrate.Image, new Rectangle(new Point(0, 0), FinalWithSub.Size));

                    g.DrawImage(FinalImage, new Rectangle(new Point(0, 0), FinalWithSub.Size));
                    g.Dispose();

                    // The unmerged bitmap is released and the merged one takes its place for the
                    // remaining steps.
                    FinalImage.Dispose();
                    FinalImage = FinalWithSub;

                }

                // Shades the bleed band with silver at alpha 150 of 255 so the area outside the
                // cut stays visible but marked.
                if (Configuration.BleedArea > 0)
                {
                    g = Graphics.FromImage(FinalImage);
                    SolidBrush sb = new SolidBrush(Color.FromArgb(150, Color.Silver));

                    Region r1 = new Region(new Rectangle(0, 0, FinalImage.Width, FinalImage.Height));
                    // Canvas minus the inner rectangle leaves a frame exactly PrintArea wide on
                    // every side.
                    r1.Exclude(new Rectangle(PrintArea.X, PrintArea.Y, FinalImage.Width - (PrintArea.X * 2), FinalImage.Height - (PrintArea.Y * 2)));

                    g.FillRegion(sb, r1);
                    g.Dispose();
                }

            }
            catch (Exception ex)
            {
                // Failures are logged rather than thrown; the caller receives whatever FinalImage
                // holds at that point.
                Log.RecordToLog("GenerateMainImage", "Error generating image", ex);
            }


            return FinalImage;
        }

        /// <summary>
        /// Set the opacity of a bitmap
        /// </summary>
        /// <param name="original">The original image</param>
        /// <param name="opacity">0-255 for the opacity</param>
        /// <returns>The same image with opacity set</returns>
        public static Bitmap SetOpacity(System.Drawing.Image original, int opacity)
        {
            // A new bitmap receives the faded copy; original is not modified or disposed here.
            Bitmap bmp = new Bitmap(original.Width, original.Height);
            Graphics g = Graphics.FromImage(bmp);
            ColorMatrix matrix = new ColorMatrix();
            // Matrix33 scales each pixel's alpha: 128 gives a factor of 0.502, roughly halving it,
            // while 255 leaves alpha unchanged and 0 makes the copy invisible.
            matrix.Matrix33 = opacity / 255f;
            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            // Draws the full source onto the same-sized target, so only alpha changes and no
            // scaling occurs.
            g.DrawImage(original, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
            g.Dispose();
            return bmp;
        }
    }
}
