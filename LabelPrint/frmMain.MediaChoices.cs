/*
 * Builds the picking screens for a label job (substrates, sizes, borders, images and templates)
 * and filters them against the job in progress. LoadSubstrates reads substrate files from the
 * program folder and from Updates, then builds one section checkbox per distinct section plus one
 * check button per substrate, keeping both in lists for later filtering. The section handlers make
 * each row of checkboxes act like a radio group: checking one unchecks the rest, swaps its image
 * and refills the matching table through a Setup method. The item handlers store the choice on
 * _currentJob, advance with btnNext_Click and reset the button. The border and template filters
 * read _currentJob.Size and Orientation, so a size must be chosen before those steps are set up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using Aldevia.LabelPrint.Data;
using Aldevia.LabelPrint.Forms;
using Aldevia.LabelPrint.Library;
using Template = Aldevia.LabelPrint.Data.Template;
using Updates = Aldevia.LabelPrint.Library.Updates;

namespace Aldevia.LabelPrint
{
    public partial class frmMain : Form
    {
        //
        // Load component sections
        //
        private void LoadSubstrates(Status frm)
        {
            // Substrate files sit in an Images\Substrates folder beside the executable; more come
            // from Updates below.
            string substrateRootPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Images\\Substrates");

            // Load up form 
            List<string> data = new List<string>();

            // A missing folder is not an error, and the list may then come from Updates alone.
            if (Directory.Exists(substrateRootPath))
            {
                // Both .xml and .xmle files are taken, and each is read by Substrate.LoadFromFile.
                data.AddRange(Directory.GetFiles(substrateRootPath, "*.xml"));
                data.AddRange(Directory.GetFiles(substrateRootPath, "*.xmle"));
            }

            var librarySubstrates = Updates.GetLibrarySubstrates();

            // A null result from Updates means there are no library substrates to add.
            if (librarySubstrates != null)
            {
                data.AddRange(librarySubstrates);
            }

            // Distinct only merges identical path strings, so a file reported by both sources gets
            // a single button. Buttons are then created in sorted path order, not in name order.
            data = data.Distinct().ToList();
            data.Sort();

            // The old controls are removed from the left table and both lists are rebuilt from
            // scratch.
            tblStepSubstrateLeft.Controls.Clear();

            _substrateSectionButtons = new List<CheckBox>();
            _substrateButtons = new List<KryptonCheckButton>();

            // Add all section 
            _substrateSectionButtons.Add(CreateSectionCheckbox("All"));
            // The "All" box is always at index 0 and starts checked; SetupSubstrateSections
            // depends on that position. It is checked before its handler is attached, so no refill
            // runs at this point.
            _substrateSectionButtons[0].Checked = true;
            _substrateSectionButtons[0].Image = Resources.bitmapActiveElement;
            _substrateSectionButtons[0].CheckedChanged += SubstrateSection_CheckChanged;
            
            foreach (string dataItem in data)
            {
                // Any failure stops the whole load with an exception that names the file, instead
                // of skipping the file.
                try
                {
                    //
                    // Load substrate
                    //
                    Substrate temp = Substrate.LoadFromFile(dataItem);

                    //
                    // Create section for substrate
                    //
                    if (_substrateSectionButtons.Count(s => s.Text.ToUpper() == temp.Section.ToUpper()) <= 0)
                    {
                        // Sections are matched without regard to case, so "Vinyl" and "VINYL"
                        // share one checkbox that carries the spelling seen first in sorted order.
                        CheckBox section = CreateSectionCheckbox(temp.Section);
                        section.CheckedChanged += SubstrateSection_CheckChanged;

                        _substrateSectionButtons.Add(section);
                    }

                    //
                    // Create button for loaded substrate
                    //
                    KryptonCheckButton substrateButton = new KryptonCheckButton();

                    // _smallButtons chooses both the substrate's picture and the button size set a
                    // few lines below.
                    substrateButton.StateCommon.Back.Image = _smallButtons ? temp.SmallButton : temp.LargeButton;
                    substrateButton.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
                    // Name holds the file path, which is unique after Distinct; the substrate
                    // handler compares Text instead.
                    substrateButton.Name = dataItem;
                    substrateButton.UseMnemonic = false;
                    substrateButton.Size = new System.Drawing.Size(_smallButtons ? 180 : 305, _smallButtons ? 210 : 310);
                    substrateButton.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Center;
                    substrateButton.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Center;
                    substrateButton.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
                    substrateButton.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Far;
                    substrateButton.StateCommon.Back.Color1 = Constants.LightBackground;
                    substrateButton.StateCommon.Back.Color2 = Constants.DarkBackground;
                    substrateButton.StateCommon.Back.ColorStyle = PaletteColorStyle.SolidVertical;
                    substrateButton.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.ImageAntiAlias;
                    substrateButton.Values.Text = temp.Name;
                    // The handlers and SetupSubstrates read the Substrate back from Tag, so Tag
                    // must stay a Substrate.
                    substrateButton.Tag = temp;
                    substrateButton.CheckedChanged += substrateSelection_CheckedChanged;

                    _substrateButtons.Add(substrateButton);
                }
                catch(Exception ex)
                {
                     // The original exception is kept as the inner exception, and its message is
                     // repeated after the file path.
                     throw new Exception(string.Format("Unable to load substrate: {0}\r\n{1}", dataItem, ex.Message), ex);
                }

                // The status form is repainted after each file so it keeps drawing during a long
                // load.
                frm.Invalidate();
                frm.Refresh();

                // Yield to other threads
                Thread.Yield();
            }
        }

        /// <summary>
        /// Creates a checkbox that looks like a flat, borderless, transparent button, 200 by 65
        /// pixels. Its pictures for the unchecked and active states are swapped by the section
        /// handlers.
        /// </summary>
        private CheckBox CreateSectionCheckbox(string Text)
        {
            CheckBox retValue = new CheckBox();
            
            retValue.Appearance = System.Windows.Forms.Appearance.Button;
            retValue.AutoEllipsis = true;
            retValue.AutoSize = false;
            retValue.BackColor = Color.Transparent;
            retValue.FlatAppearance.BorderSize = 0;
            retValue.FlatAppearance.CheckedBackColor = Color.Transparent;
            retValue.FlatAppearance.MouseOverBackColor = Color.Transparent;
            retValue.FlatAppearance.MouseDownBackColor = Color.Transparent;
            retValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            try
            {
                // If the preferred font cannot be created, the catch uses the form's own font
                // family at the same 10 point size.
                retValue.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            catch 
            {
                retValue.Font = new System.Drawing.Font(Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            // This is the unchecked picture; the section handlers switch to bitmapActiveElement
            // when a box is checked.
            retValue.Image = Resources.bitmapSelectElementButton;
            retValue.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            retValue.Size = new System.Drawing.Size(200, 65);
            retValue.Text = Text;
            retValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            retValue.UseMnemonic = false;
            retValue.UseVisualStyleBackColor = false;
            retValue.Padding = new System.Windows.Forms.Padding(5);

            return retValue;
        }

        /// <summary>
        /// Disposes the current image buttons together with the Picture each one carries in Tag. A
        /// null list means no images have been loaded yet.
        /// </summary>
        private void ClearImageButtons()
        {
            if (_imageButtons == null)
            {
                return;
            }

            // The buttons are removed from the table first so that no disposed control is left
            // hosted there.
            tblImages.Controls.Clear();

            // Items are taken from the front until the list is empty; the list object itself is
            // kept.
            while (_imageButtons.Count > 0)
            {
                Picture temp = (_imageButtons[0].Tag as Picture);

                temp.Dispose();

                _imageButtons[0].Dispose();
                _imageButtons.RemoveAt(0);
            }
        }

        #region UI Events ..............................................................................................
        /// <summary>
        /// Keeps exactly one size section checked. When a box is unchecked and no other box is
        /// checked, index 0 is checked again. Example: "A4" is checked while "All" is checked. The
        /// loop below unchecks "All", which re-enters this handler; that call finds "A4" checked
        /// and returns. Then "A4" gets the active picture and the table is refilled.
        /// </summary>
        private void sizeSection_CheckChanged(object sender, EventArgs e)
        {
            CheckBox senderCheckBox = (sender as CheckBox);

            // The unchecked branch only restores the picture and makes sure something stays
            // checked. The table is refilled by the call for the box that became checked.
            if (!senderCheckBox.Checked)
            {
                PlayClick();

                senderCheckBox.Image = Resources.bitmapSelectElementButton;

                string selectedSection = "";

                foreach(CheckBox checkBox in _sizeSectionButtons)
                {
                    if (checkBox.Checked)
                    {
                        selectedSection = checkBox.Text;
                    }
                }

                // An empty name means every box is now off, so index 0 is checked again, and that
                // check refills the table.
                if (string.IsNullOrEmpty(selectedSection))
                {
                    _sizeSectionButtons[0].Checked = true;
                }

                return;
            }
            else
            {
                foreach (CheckBox checkBox in _sizeSectionButtons)
                {
                    if (checkBox.Checked && checkBox != senderCheckBox)
                    {
                        checkBox.Checked = false;
                    }
                }

                senderCheckBox.Image = Resources.bitmapActiveElement;
            }

            // The table is emptied and repainted before the filtered buttons are added back.
            tblSizes.Controls.Clear();
            Refresh();

            List<KryptonCheckButton> sizes = new List<KryptonCheckButton>();

            foreach (KryptonCheckButton sizeButton in _sizeButtons)
            {
                Data.Size temp = (sizeButton.Tag as Data.Size);

                // Any selected size is cleared. The sizeSelection_CheckedChanged call this causes
                // does nothing, because it only acts on a check.
                if (sizeButton.Checked)
                {
                    sizeButton.Checked = false;
                }
                
                // "All" must match exactly. Other sections are compared without regard to case
                // against each size's Section.
                if ((senderCheckBox.Text == "All") || (senderCheckBox.Text.ToUpper() == temp.Section.ToUpper()))
                {
                    sizes.Add(sizeButton);
                }

            }

            tblSizes.Controls.AddRange(sizes.ToArray());
        }

        /// <summary>
        /// Checking a substrate section unchecks the others, matched by Text, and refills the table
        /// through SetupSubstrates. Unchecking only swaps the picture, so the table keeps what it
        /// showed.
        /// </summary>
        private void SubstrateSection_CheckChanged(object sender, EventArgs e)
        {
            CheckBox senderCheckBox = (sender as CheckBox);

            if (senderCheckBox.Checked)
            {
                PlayClick();
                
                for(int x = 0; x < _substrateSectionButtons.Count; x++)
                {
                    if (_substrateSectionButtons[x].Text != senderCheckBox.Text)
                    {
                        _substrateSectionButtons[x].Checked = false;
                    }
                }

                senderCheckBox.Image = Resources.bitmapActiveElement;
                
                SetupSubstrates();
            }
            else
            {
                senderCheckBox.Image = Resources.bitmapSelectElementButton;
            }
        }
        
        /// <summary>
        /// Picking a substrate stores it on the job, clears the preview background and moves to the
        /// next step. The button is then set back to unchecked so it can be pressed again; the
        /// handler call this causes skips the Checked branch.
        /// </summary>
        private void substrateSelection_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton senderButton = (sender as KryptonCheckButton);

            if (senderButton.Checked)
            {
                PlayClick();

                // Other buttons are matched by their Text, whereas the size, border and template
                // handlers match by Name.
                for (int x = 0; x < _substrateButtons.Count; x++)
                {
                    if (_substrateButtons[x].Text != senderButton.Text)
                    {
                        _substrateButtons[x].Checked = false;
                    }
                }

                _currentJob.Substrate = (senderButton.Tag as Substrate);

                senderButton.Checked = false;
                imgPreview.BackgroundImage = null;

                btnNext_Click(sender, e);

                senderButton.Checked = false;
            }
        }
        
        /// <summary>
        /// Follows the same radio pattern as the substrate sections and refills through
        /// SetupImages. In both branches it also shows the right-hand image panel and hides the
        /// middle container.
        /// </summary>
        private void ImageSection_CheckChanged(object sender, EventArgs e)
        {
            CheckBox senderCheckBox = (sender as CheckBox);

            if (senderCheckBox.Checked)
            {
                PlayClick();

                for (int x = 0; x < _imageSectionButtons.Count; x++)
                {
                    if (_imageSectionButtons[x].Text != senderCheckBox.Text)
                    {
                        _imageSectionButtons[x].Checked = false;
                    }
                }

                senderCheckBox.Image = Resources.bitmapActiveElement;

                SetupImages();
            }
            else
            {
                senderCheckBox.Image = Resources.bitmapSelectElementButton;
            }

            pnlStepImageRight.Visible = true;
            pnlMiddleContainer.Visible = false;
        }
        
        /// <summary>
        /// Follows the same radio pattern for border sections, refilling through SetupBorders when
        /// a box is checked.
        /// </summary>
        private void BorderSection_CheckChanged(object sender, EventArgs e)
        {
            CheckBox senderCheckBox = (sender as CheckBox);

            if (senderCheckBox.Checked)
            {
                PlayClick();
                
                for (int x = 0; x < _borderSectionButtons.Count; x++)
                {
                    if (_borderSectionButtons[x].Text != senderCheckBox.Text)
                    {
                        _borderSectionButtons[x].Checked = false;
                    }
                }

                senderCheckBox.Image = Resources.bitmapActiveElement;

                SetupBorders();
            }
            else
            {
                senderCheckBox.Image = Resources.bitmapSelectElementButton;
            }
        }

        /// <summary>
        /// Follows the same radio pattern for template sections, refilling through SetupTemplates
        /// when a box is checked.
        /// </summary>
        private void TemplateSection_CheckChanged(object sender, EventArgs e)
        {
            CheckBox senderCheckBox = (sender as CheckBox);

            if (senderCheckBox.Checked)
            {
                PlayClick();

                for (int x = 0; x < _templateSectionButtons.Count; x++)
                {
                    if (_templateSectionButtons[x].Text != senderCheckBox.Text)
                    {
                        _templateSectionButtons[x].Checked = false;
                    }
                }

                senderCheckBox.Image = Resources.bitmapActiveElement;

                SetupTemplates();
            }
            else
            {
                senderCheckBox.Image = Resources.bitmapSelectElementButton;
            }
        }

        /// <summary>
        /// Stores the chosen Template on the job, advances, and then resets the button. Other
        /// buttons are matched by Name, which holds their file path.
        /// </summary>
        private void templateSelection_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton senderButton = (sender as KryptonCheckButton);

            if (senderButton.Checked)
            {
                PlayClick();

                for (int x = 0; x < _templateButtons.Count; x++)
                {
                    if (_templateButtons[x].Name != senderButton.Name)
                    {
                        _templateButtons[x].Checked = false;
                    }
                }

                _currentJob.Template = (senderButton.Tag as Template);

                btnNext_Click(sender, e);

                senderButton.Checked = false;
            }
        }

        /// <summary>
        /// Stores the chosen size on the job, which later drives the border and template filters,
        /// then advances and resets the button.
        /// </summary>
        private void sizeSelection_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton senderButton = (sender as KryptonCheckButton);

            if (senderButton.Checked)
            {
                PlayClick();

                for (int x = 0; x < _sizeButtons.Count; x++)
                {
                    if (_sizeButtons[x].Name != senderButton.Name)
                    {
                        _sizeButtons[x].Checked = false;
                    }
                }

                _currentJob.Size = (senderButton.Tag as Data.Size);

                btnNext_Click(sender, e);

                senderButton.Checked = false;
            }
        }

        /// <summary>
        /// Stores the chosen Border on the job, then advances and resets the button.
        /// </summary>
        private void borderSelection_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton senderButton = (sender as KryptonCheckButton);

            if (senderButton.Checked)
            {
                PlayClick();

                for (int x = 0; x < _borderButtons.Count; x++)
                {
                    if (_borderButtons[x].Name != senderButton.Name)
                    {
                        _borderButtons[x].Checked = false;
                    }
                }

                _currentJob.Border = (senderButton.Tag as Border);

                btnNext_Click(sender, e);

                senderButton.Checked = false;
            }
        }

        /// <summary>
        /// Puts the chosen Picture into the image element being edited. Other buttons are found
        /// through the table's controls rather than _imageButtons, and each one is cast to
        /// KryptonCheckButton.
        /// </summary>
        private void imageSelection_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton senderButton = (sender as KryptonCheckButton);

            if (senderButton.Checked)
            {
                PlayClick();

                for (int x = 0; x < tblImages.Controls.Count; x++)
                {
                    if (tblImages.Controls[x].Name != senderButton.Name)
                    {
                        (tblImages.Controls[x] as KryptonCheckButton).Checked = false;
                    }
                }

                // The target is _activeImage when one is set. Otherwise it is the template's
                // ContainsImages element, which then becomes the active image.
                if (_activeImage != null)
                {
                    _activeImage.Image = new Template.ElementInformation.ImageData(senderButton.Tag as Picture);
                }
                else if (_currentJob.Template.ContainsImages != null)
                {
                    _activeImage = _currentJob.Template.ContainsImages;
                    _activeImage.Image = new Template.ElementInformation.ImageData(senderButton.Tag as Picture);
                }
                else
                {
                    // With no image element to fill, the handler stops here: it does not advance,
                    // and the button stays checked.
                    return;
                }

                btnNext_Click(sender, e);

                senderButton.Checked = false;
            }
        }
        #endregion

        /// <summary>
        /// Clips each button to a smaller region so its outer edge is not drawn. The region starts
        /// 2 pixels in, so with the -6 sizes a 100 by 50 button keeps x 2 to 96 and y 2 to 46,
        /// trimming 2 pixels on the top and left and 4 on the bottom and right. The -4 sizes trim 2
        /// pixels on every side.
        /// </summary>
        private void RemoveButtonBorders()
        {
            btnSaveJob.Region = new Region(new Rectangle(2, 2, btnSaveJob.ClientRectangle.Width - 6, btnSaveJob.ClientRectangle.Height - 6));
            btnClearJob.Region = new Region(new Rectangle(2, 2, btnClearJob.ClientRectangle.Width - 6, btnClearJob.ClientRectangle.Height - 6));
            btnNewSign.Region = new Region(new Rectangle(2, 2, btnNewSign.ClientRectangle.Width - 6, btnNewSign.ClientRectangle.Height - 6));
            btnNewHealthSafety.Region = new Region(new Rectangle(2, 2, btnNewHealthSafety.ClientRectangle.Width - 6, btnNewHealthSafety.ClientRectangle.Height - 6));
            btnLoadSign.Region = new Region(new Rectangle(2, 2, btnLoadSign.ClientRectangle.Width - 6, btnLoadSign.ClientRectangle.Height - 6));

            btnPrevious.Region = new Region(new Rectangle(2, 2, btnPrevious.ClientRectangle.Width - 6, btnPrevious.ClientRectangle.Height - 6));
            btnNext.Region = new Region(new Rectangle(2, 2, btnNext.ClientRectangle.Width - 6, btnNext.ClientRectangle.Height - 6));

            btnScrollUp.Region = new Region(new Rectangle(2, 2, btnScrollUp.ClientRectangle.Width - 6, btnScrollUp.ClientRectangle.Height - 6));
            btnScrollDown.Region = new Region(new Rectangle(2, 2, btnScrollDown.ClientRectangle.Width - 6, btnScrollDown.ClientRectangle.Height - 6));

            btnImportGraphic.Region = new Region(new Rectangle(2, 2, btnImportGraphic.ClientRectangle.Width - 6, btnImportGraphic.ClientRectangle.Height - 6));

            btnSettings.Region = new Region(new Rectangle(2, 2, btnSettings.ClientRectangle.Width - 4, btnSettings.ClientRectangle.Height - 4));

            btnAddText.Region = new Region(new Rectangle(2, 2, btnAddText.ClientRectangle.Width - 4, btnAddText.ClientRectangle.Height - 4));
            btnAddImage.Region = new Region(new Rectangle(2, 2, btnAddImage.ClientRectangle.Width - 4, btnAddImage.ClientRectangle.Height - 4));
            btnAddBorder.Region = new Region(new Rectangle(2, 2, btnAddBorder.ClientRectangle.Width - 4, btnAddBorder.ClientRectangle.Height - 4));

            btnRemoveElement.Region = new Region(new Rectangle(2, 2, btnRemoveElement.ClientRectangle.Width - 4, btnRemoveElement.ClientRectangle.Height - 4));
        }

        /// <summary>
        /// Checking "All" at index 0 fires SubstrateSection_CheckChanged, which fills the table. If
        /// it is already checked, no event fires and the table is not rebuilt.
        /// </summary>
        private void SetupSubstrateSections()
        {
            if (!_substrateSectionButtons[0].Checked)
            {
                _substrateSectionButtons[0].Checked = true;
            }
        }

        /// <summary>
        /// Shows only the border sections that hold at least one border fitting the current job,
        /// then checks index 0 to list them. It reads _currentJob.Size without a null check, so a
        /// size must already be chosen.
        /// </summary>
        private void SetupBorderSections()
        {
            tblStepBorderLeft.Controls.Clear();

            tblBorders.Controls.Clear();

            foreach (KryptonCheckButton borderButton in _borderButtons)
            {
                // Resetting a button fires borderSelection_CheckedChanged, which only acts on a
                // check.
                borderButton.Checked = false;

                #region Filter out border entry for criterias filtering
                Border temp = (borderButton.Tag as Border);

                Aldevia.LabelPrint.Library.Orientation orientation;

                // A border orientation that cannot be parsed counts as Portrait.
                if (!Enum.TryParse(temp.Orientation, out orientation))
                {
                    orientation = Library.Orientation.Portrait;
                }

                // An empty aspect setting fits any size; a non-empty one must equal the job size's
                // setting exactly.
                if (!string.IsNullOrWhiteSpace(temp.AspectSetting) &&
                    temp.AspectSetting != _currentJob.Size.AspectSetting)
                {
                    continue; // skip if the border is set for aspect, but aspect not equal
                }
                
                if (orientation != _currentJob.Orientation)
                {
                    continue;
                }

                // A null Sizes list fits every size. Otherwise width and height must both be
                // exactly equal, so a 100 by 150 job matches (100, 150) but not (150, 100).
                if (temp.Sizes != null)
                {
                    bool found = false;

                    foreach (SizeF size in temp.Sizes)
                    {
                        if (_currentJob.Size.Width == size.Width && _currentJob.Size.Height == size.Height)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        continue;
                    }
                }
                #endregion

                // For each border that passes, its own section boxes and the "All" box are put on
                // the left table, once each, and left unchecked.
                foreach (string section in temp.Sections)
                {
                    foreach (CheckBox checkBox in _borderSectionButtons)
                    {
                        if (checkBox.Text == section || checkBox.Text == "All")
                        {
                            if (!tblStepBorderLeft.Controls.Contains(checkBox))
                            {
                                (tblStepBorderLeft.Controls).Add(checkBox);
                            }
                            checkBox.Checked = false;   
                        }
                    }
                }

            }
            
            // If no border passed, the left table stays empty and no section is checked, so
            // tblBorders also stays empty.
            if (tblStepBorderLeft.Controls.Count > 0)
            {
                _borderSectionButtons[0].Checked = true;
            }
        }

        /// <summary>
        /// Fills the substrate table with the buttons of the checked section. If several boxes are
        /// checked, the last one in the list wins.
        /// </summary>
        private void SetupSubstrates()
        {
            tblSubstrates.Controls.Clear();
            tblSubstrates.Refresh();

            String selectedSection = "";

            foreach (CheckBox checkBox in _substrateSectionButtons)
            {
                if (checkBox.Checked)
                {
                    selectedSection = checkBox.Text;
                }
            }

            // With no section checked, the table is left empty.
            if (string.IsNullOrWhiteSpace(selectedSection))
            {
                return;
            }

            foreach (KryptonCheckButton subButton in _substrateButtons)
            {
                subButton.Checked = false;

                Substrate temp = (subButton.Tag as Substrate);

                // "All" shows every loaded substrate; any other section is compared without regard
                // to case.
                if (selectedSection == "All")
                {
                    tblSubstrates.Controls.Add(subButton);
                }
                else if (temp.Section.ToUpper() == selectedSection.ToUpper())
                {
                    tblSubstrates.Controls.Add(subButton); 
                }
            }
        }

        /// <summary>
        /// Loads the pictures of the checked image section and builds a fresh button for each one.
        /// The section key is read from the checkbox's Tag, not its Text, and names both a
        /// subfolder under Images\Images and the library section. The wait cursor is reset in
        /// finally, including after the early return.
        /// </summary>
        private void SetupImages()
        {
            tblImages.Controls.Clear();
            tblImages.Refresh();

            this.Cursor = Cursors.WaitCursor;

            try
            {
                string selectedSection = "";

                foreach (CheckBox checkBox in _imageSectionButtons)
                {
                    if (checkBox.Checked)
                    {
                        selectedSection = checkBox.Tag.ToString();
                    }
                }

                if (string.IsNullOrWhiteSpace(selectedSection))
                {
                    return;
                }

                // Path.Combine adds the section key as a further folder level under the
                // executable's Images\Images folder.
                string imageRootPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Images\\Images", selectedSection);
                
                // Load up form
                var data = new List<string>();

                if (Directory.Exists(imageRootPath))
                {
                    data.AddRange(Directory.GetFiles(imageRootPath, "*.xml"));
                }

                // A null result from Updates counts as no library images. Folder files come first
                // and the list is not sorted.
                data.AddRange(Updates.GetLibrarySectionImages(selectedSection) ?? new string[0]);

                // Clear the image buttons and create new ones
                ClearImageButtons();
                _imageButtons = new List<KryptonCheckButton>();

                foreach (string dataItem in data)
                {
                    // A picture file that cannot be read gets no button, as in the image catalogue.
                    Picture temp;
                    try { temp = Picture.LoadFromFile(dataItem); }
                    catch { continue; }

                    // A picture without a button bitmap cannot be shown, so it is disposed and
                    // skipped.
                    if (temp.ButtonBitmap == null)
                    {
                       temp.Dispose();
                       continue;
                    }

                    KryptonCheckButton imageButton = new KryptonCheckButton();

                    imageButton.Values.Image = temp.ButtonBitmap;
                    imageButton.ButtonStyle = ButtonStyle.ListItem;
                    imageButton.Name = dataItem;
                    imageButton.UseMnemonic = false;
                    imageButton.Size = new System.Drawing.Size(160, 180);
                    imageButton.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Center;
                    imageButton.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Center;
                    imageButton.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
                    imageButton.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Far;
                    imageButton.StateCommon.Back.Color1 = Constants.LightBackground;
                    imageButton.StateCommon.Back.Color2 = Constants.DarkBackground;
                    imageButton.StateCommon.Back.ColorStyle = PaletteColorStyle.SolidVertical;
                    imageButton.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.ImageAntiAlias;
                    imageButton.Values.Text = temp.Name;
                    // Tag holds the Picture; the selection handler wraps it in ImageData, and
                    // ClearImageButtons disposes it.
                    imageButton.Tag = temp;

                    _imageButtons.Add(imageButton);
                    imageButton.CheckedChanged += imageSelection_CheckedChanged;
                }

                // The list is kept, so the next section's ClearImageButtons disposes these buttons.
                tblImages.Controls.AddRange(_imageButtons.ToArray());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Fills the border table using the same aspect, orientation and size checks as
        /// SetupBorderSections. It also handles a null _currentJob, in which case every border is
        /// skipped. Border sections are matched exactly, with case counting, unlike substrate
        /// sections.
        /// </summary>
        private void SetupBorders()
        {
            tblBorders.Controls.Clear();
            tblBorders.Refresh();

            string borderSection = "";

            foreach (CheckBox checkBox in _borderSectionButtons)
            {
                if (checkBox.Checked)
                {
                    borderSection = checkBox.Text;
                }
            }

            if (string.IsNullOrWhiteSpace(borderSection))
            {
                return;
            }

            foreach (KryptonCheckButton borderButton in _borderButtons)
            {
                borderButton.Checked = false;

                #region Filter out border entry for criterias filtering
                Border temp = (borderButton.Tag as Border);

                Aldevia.LabelPrint.Library.Orientation orientation;

                if (!Enum.TryParse(temp.Orientation, out orientation))
                {
                    orientation = Library.Orientation.Portrait;
                }

                if (_currentJob != null)
                {
                    if (!string.IsNullOrWhiteSpace(temp.AspectSetting) &&
                        temp.AspectSetting != _currentJob.Size.AspectSetting)
                    {
                        continue; // skip if the border is set for aspect, but aspect not equal
                    }

                    if (orientation != _currentJob.Orientation)
                    {
                        continue;
                    }

                    if (temp.Sizes != null)
                    {
                        bool found = false;

                        foreach (SizeF size in temp.Sizes)
                        {
                            if (_currentJob.Size.Width == size.Width && _currentJob.Size.Height == size.Height)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    continue;
                }
                #endregion

                // "All" shows every border that passed. Otherwise the border's Sections must
                // contain the checked section's text.
                if (borderSection == "All")
                {
                    tblBorders.Controls.Add(borderButton);
                }
                else if (temp.Sections.Where((x) => x == borderSection).Count() > 0)
                {
                    tblBorders.Controls.Add(borderButton);
                }
            }
        }
        
        /// <summary>
        /// Shows index 0 plus the section of each template whose size equals the job size exactly,
        /// then lists the templates. Each matching template's Section must have a checkbox, matched
        /// without regard to case, or First throws InvalidOperationException.
        /// </summary>
        private void SetupTemplateSection()
        {
            tblTemplates.Controls.Clear();
            tblStepTemplateLeft.Controls.Clear();
            tblStepTemplateLeft.Controls.Add(_templateSectionButtons[0]);

            Refresh();

            foreach (KryptonCheckButton templateButton in _templateButtons)
            {
                templateButton.Checked = false;
                
                Template temp = templateButton.Tag as Template;

                if (!(temp.TemplateSize.Height == _currentJob.Size.Height &&
                    temp.TemplateSize.Width == _currentJob.Size.Width))
                {
                    continue;
                }

                // Section boxes are added once and unchecked as they are added.
                var templateSectionButton = _templateSectionButtons.First(x => x.Text.ToUpper() == temp.Section.ToUpper());

                if (!(tblStepTemplateLeft.Controls.Contains(templateSectionButton)))
                {
                    templateSectionButton.Checked = false;
                    tblStepTemplateLeft.Controls.Add(templateSectionButton);
                }
            }

            if (tblStepTemplateLeft.Controls.Count > 0)
            {
                // If index 0 was unchecked, checking it fires TemplateSection_CheckChanged, which
                // also calls SetupTemplates before the explicit call below.
                _templateSectionButtons[0].Checked = true;
                SetupTemplates();
            }
        }
    }
}
