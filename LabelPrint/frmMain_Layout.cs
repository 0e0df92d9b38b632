/*
 * Builds the selectable items of the main label form from definition files: label sizes, borders,
 * templates and image sections. Each loader gathers *.xml and *.xmle files from a folder under
 * Images beside the executable, adds any names from Updates, removes exact duplicates and sorts
 * them. It then resets its button and section lists and seeds an "All" section checkbox that
 * starts checked. Each loaded item becomes a Krypton check button carrying the loaded object in
 * Tag, and each new section becomes a checkbox. The Status form is repainted after every item.
 * Sizes are also matched to the current printer's paper sources and paper sizes, with failures
 * reported together at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;
using Updates = Aldevia.LabelPrint.Library.Updates;
using Aldevia.LabelPrint.Forms;

namespace Aldevia.LabelPrint
{
	public partial class frmMain
	{
        /// <summary>
        /// Load the sizes
        /// </summary>
        /// <param name="frm">The user interface</param>
        private void LoadSizes(Status frm)
        {

            // Checks that a 12pt font can be created, and disposes it at once. The outer catch
            // only runs if the fallback font built from the form's own family also throws; it then
            // shows a warning and loading continues.
            try
            {
                try
                {
                    new Font("Arial Rounded MT", 12.0F).Dispose();
                }
                catch
                {
                    new Font(this.Font.FontFamily, 12F).Dispose();
                }
            }
            catch (Exception ex)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(
                    string.Format(Resources.stringUnableToRenderFont, this.Font.FontFamily.Name, ex.Message), 
                    Resources.stringApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            // Local files and library files are pooled into one list. Distinct only removes
            // identical path strings, so the same file reached by two different paths still loads
            // twice.
            string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), @"Images\Sizes");
            List<string> names = new List<string>();
            if (System.IO.Directory.Exists(path))
            {
                names.AddRange(System.IO.Directory.GetFiles(path, "*.xml"));
                names.AddRange(System.IO.Directory.GetFiles(path, "*.xmle"));
            }
            string[] librarySizes = Updates.GetLibrarySizes();
            if (librarySizes != null)
            {
                names.AddRange(librarySizes);
            }
            names = new List<string>(names.Distinct());
            names.Sort();
            tblStepSizeLeft.Controls.Clear();
            tblSizes.Controls.Clear();
            // The button and section lists are replaced, not cleared, so any earlier lists are
            // dropped along with the table contents. Index 0 of _sizeSectionButtons is always the
            // "All" checkbox, which is the only one given the active image.
            _sizeButtons = new List<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>();
            _sizeSectionButtons = new List<CheckBox>();
            // "All" the sections to the list first!
            List<Data.Size> sizes = new List<Data.Size>();
            _sizeSectionButtons.Add(CreateSectionCheckbox("All"));
            _sizeSectionButtons[0].Checked=true;
            _sizeSectionButtons[0].Image = Resources.bitmapActiveElement;
            _sizeSectionButtons[0].CheckedChanged += new System.EventHandler(sizeSection_CheckChanged);

            // Add the sizes to the interface!
            List<string> errorSizes = new List<string>();
            // sb and availableSizes are filled only once, from the first size that reaches printer
            // matching. Every later size reuses them for the near-match search and for the log
            // text.
            StringBuilder sb = new StringBuilder();
            List<System.Drawing.Size> availableSizes = new List<System.Drawing.Size>();
            for (int sizeCounter = 0; sizeCounter < names.Count; sizeCounter++)
            {
                var name = names[sizeCounter];
                try
                {
                    Data.Size sz = Data.Size.LoadFromFile(name);
                    // Labels across and down are raised to at least 1, so a definition with 0 or a
                    // negative count still yields a single label in that direction.
                    if (sz.LabelsAcross < 1) sz.LabelsAcross = 1;
                    if (sz.LabelsDown < 1) sz.LabelsDown = 1;
                    // The page dimensions are read as millimetres and compared below through their
                    // Inches value times 100. This is the hundredths-of-an-inch unit used by
                    // PrinterSettings.PaperSizes.
                    RealUnits.DistanceD width = new RealUnits.DistanceD(sz.PageWidth, RealUnits.Unit.Millimeters);
                    RealUnits.DistanceD height = new RealUnits.DistanceD(sz.PageHeight, RealUnits.Unit.Millimeters);

                    // With no printer, all source and paper matching is skipped, and every size
                    // that loads is accepted without a PaperSize or PrinterSource.
                    if (!Program.NoPrinter)
                    {
                        // Walks the printer's paper sources and stops at the first match. A
                        // manual-feed size takes a source of kind Manual or one whose name
                        // contains "MP"; any other size takes the first AutomaticFeed source.
                        for (int j = 0; (j < printDoc.PrinterSettings.PaperSources.Count) && sz.PrinterSource == null; j++)
                        {
                            if (sz.ManualFeed && (printDoc.PrinterSettings.PaperSources[j].Kind == PaperSourceKind.Manual || printDoc.PrinterSettings.PaperSources[j].SourceName.Contains("MP")))
                            {
                                sz.PrinterSource = printDoc.PrinterSettings.PaperSources[j];
                            }
                            else if (!sz.ManualFeed && printDoc.PrinterSettings.PaperSources[j].Kind == PaperSourceKind.AutomaticFeed)
                            {
                                sz.PrinterSource = printDoc.PrinterSettings.PaperSources[j];
                            }
                        }
                        // Reuses the PaperSize of an earlier accepted size with identical page
                        // width and height, so printer paper sizes are only searched for new
                        // dimensions.
                        if (sizes.Count(s => s.PageWidth == sz.PageWidth && s.PageHeight == sz.PageHeight) > 0)
                        {
                            sz.PaperSize = sizes.First(s => s.PageWidth == sz.PageWidth && s.PageHeight == sz.PageHeight).PaperSize;
                        }
                        // Only true for the first size to get here. Later sizes skip this
                        // exact-match loop and rely on the tolerant search that follows.
                        if (availableSizes.Count == 0)
                        {
                            for (int i = 0; i < printDoc.PrinterSettings.PaperSizes.Count; i++)
                            {
                                sb.AppendFormat("\r\n\t{0}: {1}x{2}", printDoc.PrinterSettings.PaperSizes[i].PaperName,
                                    printDoc.PrinterSettings.PaperSizes[i].Width,
                                    printDoc.PrinterSettings.PaperSizes[i].Height);
                                availableSizes.Add(new System.Drawing.Size(printDoc.PrinterSettings.PaperSizes[i].Width, printDoc.PrinterSettings.PaperSizes[i].Height));
                                // Exact match in hundredths of an inch. For example, a 100mm page
                                // is 3.937in, which rounds to 394, so it matches a paper size with
                                // Width 394 exactly.
                                if (sz.PaperSize == null && (int)Math.Round(height.Inches * 100.0, 0) == printDoc.PrinterSettings.PaperSizes[i].Height &&
                                    (int)Math.Round(width.Inches * 100.0, 0) == printDoc.PrinterSettings.PaperSizes[i].Width)
                                {
                                    sz.PaperSize = printDoc.PrinterSettings.PaperSizes[i];
                                }
                            }
                        }

                        // Tolerant fallback: accepts a printer size within 1 hundredth of an inch
                        // in each direction. For example, a computed 394 matches 393, 394 or 395,
                        // and the first such entry wins.
                        if (sz.PaperSize == null)
                        {
                            //This code tries to correct for potentially invalid paper sizes by trying to find close values (ignores name)
                            if (availableSizes.Count(s => Math.Abs((int)Math.Round(height.Inches * 100.0d, 0) - s.Height) <= 1 && Math.Abs((int)Math.Round(width.Inches * 100.0, 0) - s.Width) <= 1) > 0)
                            {
                                for (int i = 0; i < availableSizes.Count && sz.PaperSize == null; i++)
                                {
                                    if (Math.Abs((int)Math.Round(height.Inches * 100.0d, 0) - availableSizes[i].Height) <= 1)
                                    {
                                        if (Math.Abs((int)Math.Round(width.Inches * 100.0, 0) - availableSizes[i].Width) <= 1)
                                        {
                                            // availableSizes was filled in the same order as
                                            // PrinterSettings.PaperSizes, so the index i selects
                                            // the matching PaperSize object.
                                            sz.PaperSize = printDoc.PrinterSettings.PaperSizes[i];
                                        }
                                    }
                                }
                            }
                        }
                        // A missing source is only logged; the size is still accepted if a paper
                        // size was found.
                        if (sz.PrinterSource == null)
                        {
                            Log.RecordToLog("LoadSizes", "Unable to find source for size file " + name, null);
                        }

                        // A missing paper size rejects the size. The log lists every paper size
                        // the printer offered, and the dialog message names the label (or its mm
                        // dimensions) and the page size to add.
                        if (sz.PaperSize == null)
                        {
                            Log.RecordToLog("LoadSizes", "Unable to find PaperSize for size file " + name + "\r\nSizes Available" + sb.ToString(), null);
                            errorSizes.Add(string.Format("Unable to locate media for {0}\r\n    Add Media Size {1}mm x {2}mm to printer\r\n", (string.IsNullOrWhiteSpace(sz.LabelName) ? string.Format("{0}mm x {1}mm", sz.Width, sz.Height) : sz.LabelName), sz.PageWidth, sz.PageHeight));
                            // continue skips not just the button but also the repaint and yield at
                            // the bottom of the loop for this item.
                            continue;
                        }
                    }

                    sizes.Add(sz);

                    // Button image: a LabelImage file under Images\Sizes is tried first. If it is
                    // missing or fails to load, a drawn placeholder is used instead.
                    Bitmap bmpLabel = null;
                    // Pull the picture from the image file first...
                    if (!string.IsNullOrWhiteSpace(sz.LabelImage))
                    {
                        string imgFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), @"Images\Sizes", sz.LabelImage);
                        if (System.IO.File.Exists(imgFile))
                        {
                            try
                            {
                                Bitmap bmpInput = new Bitmap(imgFile);
                                // Small buttons get images resized with 150 by 150, large ones
                                // with 300 by 300. These numbers match the button sizes of 160 and
                                // 304 by 330 set below.
                                if (_smallButtons)
                                {
                                    bmpLabel = Library.Image.ImageResize(bmpInput, 150, 150, false) as Bitmap;
                                }
                                else
                                {
                                    bmpLabel = Library.Image.ImageResize(bmpInput, 300, 300, false) as Bitmap;
                                }
                                // The source bitmap is disposed once the resized copy exists.
                                bmpInput.Dispose();
                            }
                            catch
                            {
                                bmpLabel = null;
                            }
                        }
                    }
                    // If the picture wasn't there, create it...
                    if (bmpLabel == null)
                    {
                        // The placeholder takes its pixel size from sz.Width and sz.Height, halved
                        // for small buttons. It is a wheat rectangle with a 1-pixel black outline,
                        // drawn inside width-1 and height-1 so the right and bottom edges are
                        // visible.
                        if (_smallButtons)
                        {
                            // Resize it.
                            bmpLabel = new Bitmap((int)(sz.Width * 0.5), (int)(sz.Height * 0.5));
                        }
                        else
                        {
                            bmpLabel = new Bitmap((int)(sz.Width), (int)(sz.Height));
                        }
                        Graphics g = Graphics.FromImage(bmpLabel);
                        g.Clear(Color.Wheat);
                        g.DrawRectangle(System.Drawing.Pens.Black, new System.Drawing.Rectangle(0, 0, bmpLabel.Width - 1, bmpLabel.Height - 1));
                        g.Dispose();
                        // Keeps a reference to the unresized placeholder so it can be disposed
                        // after ImageResize returns the copy used on the button.
                        Bitmap bmpPlaceholder = bmpLabel;
                        //Resize, and return to the grid, and keep going!
                        if (_smallButtons)
                        {
                            bmpLabel = (Library.Image.ImageResize(bmpLabel, 150, 150, false)) as Bitmap;
                        }
                        else
                        {
                            bmpLabel = (Library.Image.ImageResize(bmpLabel, 300, 300, false)) as Bitmap;
                        }
                        bmpPlaceholder.Dispose();
                    }

                    ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnNew = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
                    btnNew.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
                    // The button's Name is the definition file path, and Tag holds the loaded
                    // size. Selection handlers can therefore reach both the file and its settings.
                    btnNew.Name = name;
                    btnNew.Size = new Size((_smallButtons ? 160 : 304), (_smallButtons ? 160 : 330));
                    btnNew.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                    btnNew.StateCommon.Back.Color1 = Library.Constants.LightBackground;
                    btnNew.StateCommon.Back.Color2 = Library.Constants.DarkBackground;
                    btnNew.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedEdge;
                    btnNew.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
                    btnNew.Margin = new System.Windows.Forms.Padding(5);
                    btnNew.Values.Image = bmpLabel;
                    // Falls back to "WxHmm" from the label dimensions when LabelName is blank; the
                    // same text appears in the missing-media message.
                    btnNew.Values.Text = string.IsNullOrWhiteSpace(sz.LabelName) ? string.Format("{0}mm x {1}mm", sz.Width, sz.Height) : sz.LabelName;
                    btnNew.Tag = sz;
                    tblSizes.Controls.Add(btnNew);
                    _sizeButtons.Add(btnNew);

                    // Section checkboxes are unique by case-insensitive text. The first size in a
                    // new section creates an unchecked checkbox wired to the shared section
                    // handler. A size in section "All" adds none, because the seed checkbox
                    // already has that text.
                    if ((_sizeSectionButtons.Count(c => c.Text.ToUpper() == sz.Section.ToUpper())) <= 0)
                    {
                        System.Windows.Forms.CheckBox buttonSection = CreateSectionCheckbox(sz.Section);
                        buttonSection.Checked = false;
                        buttonSection.CheckedChanged += new System.EventHandler(sizeSection_CheckChanged);
                        _sizeSectionButtons.Add(buttonSection);
                    }
                    btnNew.CheckedChanged += new EventHandler(sizeSelection_CheckedChanged);                
                }
                catch (Exception ex)
                {
                    // A size that fails to load is logged and listed as an unopenable file by its
                    // bare name; the other sizes keep loading.
                    Log.RecordToLog("LoadSize", "Unable to load size " + name, ex);
                    errorSizes.Add( string.Format("Unable to open file {0}", System.IO.Path.GetFileNameWithoutExtension(name)));
                }
                // Forces the Status form to repaint after each item so progress shows while this
                // loop runs, then yields the thread.
                frm.Invalidate();
                frm.Refresh();
                System.Threading.Thread.Yield();
            }
            if (Program.NoPrinter)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Resources.stringStartedNoPrinter, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // All problems are shown together in one MissingMedia dialog. Its second argument
            // tells it whether no size at all could be used.
            if (errorSizes.Count > 0)
            {
                StringBuilder sb2 = new StringBuilder();
                foreach (var s in errorSizes)
                {
                    sb2.AppendFormat("  {0}\r\n", s);
                }
                MissingMedia frmSizeErrors = new MissingMedia();
                frmSizeErrors.SetMessage(sb2.ToString(), (sizes.Count == 0));
                frmSizeErrors.ShowDialog(this);
                // With zero usable sizes, the main form is closed with DialogResult Abort.
                if (sizes.Count == 0)
                {
                    DialogResult = DialogResult.Abort;
                    Close();
                }
            }
		}

        /// <summary>
        /// Load the borders
        /// </summary>
        /// <param name="frm">The User Interface</param>
        private void LoadBorder(Status frm)
		{
			// Gathers border files the same way as sizes: local Images\Frames files plus library
			// names, deduplicated and sorted.
			string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), @"Images\Frames");
			List<string> names = new List<string>();
			if (System.IO.Directory.Exists(path))
			{
				names.AddRange(System.IO.Directory.GetFiles(path, "*.xml"));
                names.AddRange(System.IO.Directory.GetFiles(path, "*.xmle"));
			}
            string[] libraryBorders = Updates.GetLibraryBorders();
            if (libraryBorders != null)
            {
                names.AddRange(libraryBorders);
            }
            names = new List<string>(names.Distinct());
			names.Sort();
			tblBorders.Controls.Clear();
			_borderButtons = new List<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>();
            _borderSectionButtons = new List<CheckBox>();
            _borderSectionButtons.Add(CreateSectionCheckbox("All"));
            _borderSectionButtons[0].Checked = true;
           _borderSectionButtons[0].Image = Resources.bitmapActiveElement;
            _borderSectionButtons[0].CheckedChanged += new System.EventHandler(BorderSection_CheckChanged);

            // Tracks border section names already given a checkbox, in upper case. It is seeded
            // with "ALL" so no border can add a second "All" checkbox.
            System.Collections.Generic.List<string> borderSections = new System.Collections.Generic.List<string>();
            borderSections.Add("ALL");

            // Starts at -3 to add three built-in "No Border" entries before the files. -3 gives
            // orientation "NA", -2 "Landscape" and -1 "Portrait"; each has an empty Name, section
            // "All" and null Sizes.
            for (int borderCount = -3; borderCount < names.Count; borderCount++)
            {
                var name = (borderCount >= 0 ? names[borderCount] : "");
                try
                {
                    Data.Border b;
                    if (borderCount < 0)
                    {
                        b = new Data.Border() { Name = "No Border", Sections = new string[] { "All" }, Sizes=null, Orientation=( (borderCount == -3) ? "NA" : ( (borderCount == -2) ? "Landscape" : "Portrait")) };
                    }
                    else
                    {
                        b = Data.Border.LoadFromFile(name);
                    }

                    // A border may list several sections. Each unseen section, compared in upper
                    // case, gets one checkbox that keeps the text as first written and is left in
                    // its default unchecked state.
                    foreach (var section in b.Sections)
                    {
                        if (!borderSections.Contains(section.ToUpper()))
                        {
                            borderSections.Add(section.ToUpper());
                            System.Windows.Forms.CheckBox buttonSection = CreateSectionCheckbox(section);
                            buttonSection.CheckedChanged += new System.EventHandler(this.BorderSection_CheckChanged);
                            _borderSectionButtons.Add(buttonSection);
                        }
                    }

                    ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnNew = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
                    // The image is only set when the border supplies a ButtonBitmap, so the
                    // built-in "No Border" entries show text only unless their ButtonBitmap is
                    // set.
                    if (b.ButtonBitmap != null)
                    {
                        btnNew.Values.Image = b.ButtonBitmap;
                    }
                    btnNew.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
                    btnNew.Name = name;
                    // UseMnemonic is off so an ampersand in a border name shows as written instead
                    // of becoming an access key.
                    btnNew.UseMnemonic = false;
                    btnNew.Size = new Size(210, 230);
                    btnNew.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                    btnNew.StateCommon.Back.Color1 = Library.Constants.LightBackground;
                    btnNew.StateCommon.Back.Color2 = Library.Constants.DarkBackground;
                    btnNew.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedEdge;
                    btnNew.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
                    btnNew.Values.Text = b.Name;
                    btnNew.Tag = b;
                    // The button is only recorded in _borderButtons here; it is not placed into
                    // tblBorders, which was just cleared.
                    _borderButtons.Add(btnNew);
                    btnNew.CheckedChanged += new EventHandler(this.borderSelection_CheckedChanged);
                }
                catch (Exception ex)
                {
                    // Unlike sizes, one unreadable border stops the whole load. The exception is
                    // rethrown with the file name and the inner message, and the original is kept
                    // as the inner exception.
                    throw new Exception(string.Format("Unable to load border: {0}\r\n{1}",name, ex.Message),ex);
                }
                frm.Invalidate();
                frm.Refresh();
                System.Threading.Thread.Yield();
			}

		}

        /// <summary>
        /// Load the templates
        /// </summary>
        /// <param name="frm">The User Interface</param>
        private void LoadTemplates(Status frm)
        {
            try
            {
                // Probes the same fonts as LoadSizes. The fallback uses the form's font family,
                // and any exception from it is not caught here.
                new Font("Arial Rounded MT", 12.0F);
            }
            catch
            {
                new Font(this.Font.FontFamily, 12F);
            }

            string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), @"Images\Templates");
            List<string> names = new List<string>();
            if (System.IO.Directory.Exists(path))
            {
                names.AddRange(System.IO.Directory.GetFiles(path, "*.xml"));
                names.AddRange(System.IO.Directory.GetFiles(path, "*.xmle"));
            }
            string[] libraryTemplates = Updates.GetLibraryTemplates();
            if (libraryTemplates != null)
            {
                names.AddRange(libraryTemplates);
            }
            names = new List<string>(names.Distinct());
            names.Sort();
            // Same pattern as sizes: the table is cleared, the lists are replaced, and index 0 of
            // _templateSectionButtons is the checked "All" entry.
            tblTemplates.Controls.Clear();
            _templateButtons = new List<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>();
            _templateSectionButtons = new List<CheckBox>();
            // "All" the sections to the list first!
            _templateSectionButtons.Add(CreateSectionCheckbox("All"));
            _templateSectionButtons[0].Checked = true;
            _templateSectionButtons[0].Image = Resources.bitmapActiveElement;
            _templateSectionButtons[0].CheckedChanged += new System.EventHandler(TemplateSection_CheckChanged);

            for (int templCount = 0; templCount < names.Count; templCount++)
            {
                var name = names[templCount];
                try
                {
                    Data.Template temp = Data.Template.LoadFromFile(name);

                    // A template section gets a new unchecked checkbox only when no existing
                    // checkbox has the same text ignoring case.
                    if ((_templateSectionButtons.Count(s => s.Text.ToUpper() == temp.Section.ToUpper())) <= 0)
                    {
                        System.Windows.Forms.CheckBox buttonSection = CreateSectionCheckbox(temp.Section);
                        buttonSection.Checked = false;
                        buttonSection.CheckedChanged += new System.EventHandler(TemplateSection_CheckChanged);
                        _templateSectionButtons.Add(buttonSection);
                    }


                    ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnNew = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
                    btnNew.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
                    btnNew.Name = name;
                    btnNew.Size = new Size(210, 230);
                    btnNew.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                    btnNew.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                    btnNew.StateCommon.Back.Color1  = Library.Constants.LightBackground;
                    btnNew.StateCommon.Back.Color2 = Library.Constants.DarkBackground;
                    btnNew.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedEdge;
                    btnNew.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
                    // Template buttons use a fixed 210 by 230 size with wider horizontal margins,
                    // and show the template's own Image and Name.
                    btnNew.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
                    btnNew.Values.Image = temp.Image;
                    btnNew.Values.Text = temp.Name;
                    btnNew.Tag = temp;
                    // As with borders, the button is only added to _templateButtons and is not
                    // placed into tblTemplates here.
                    _templateButtons.Add(btnNew);
                    btnNew.CheckedChanged += new EventHandler(this.templateSelection_CheckedChanged);
                }
                catch (Exception ex)
                {
                    // Any template that fails to load aborts the remaining templates by rethrowing
                    // with the file name.
                    throw new Exception( string.Format("Unable to load template: {0}\r\n{1}", name, ex.Message), ex);
                }
                frm.Invalidate();
                frm.Refresh();
                System.Threading.Thread.Yield();
            }
        }

        /// <summary>
        /// Load the Images
        /// </summary>
        /// <param name="frm">The User Interface</param>
        private void LoadImages(Status frm)
        {
            // Image sections come from subfolders of Images\Images plus library section paths, not
            // from files. Only section checkboxes are created; no item buttons are made here.
            string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), @"Images\Images");
            List<string> names = new List<string>();
            if (System.IO.Directory.Exists(path))
            {
                names.AddRange(System.IO.Directory.GetDirectories(path));
            }
            string[] librarySections = Updates.GetLibraryImageSections();
            if (librarySections != null)
            {
                names.AddRange(librarySections);
            }
            names = new List<string>(names.Distinct());
            names.Sort();
            _imageSectionButtons = new List<CheckBox>();
            foreach (string name in names)
            {
                // The checkbox text is a display name stored in the registry under
                // Updates\<folder>\Name, falling back to the folder name when that value is null.
                // The folder name itself goes into Tag.
                CheckBox ckNew = CreateSectionCheckbox(Registry.GetStringValue("",string.Format("Updates\\{0}\\Name", System.IO.Path.GetFileName(name))) ?? System.IO.Path.GetFileName(name));
                ckNew.Tag = System.IO.Path.GetFileName(name);
                ckNew.CheckedChanged += new System.EventHandler(this.ImageSection_CheckChanged);
                _imageSectionButtons.Add(ckNew);
                frm.Invalidate();
                frm.Refresh();
                System.Threading.Thread.Yield();
            }
        }
    }
}
