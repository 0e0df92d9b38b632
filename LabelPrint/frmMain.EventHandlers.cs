/*
 * Event handlers for the main form, in four groups: printing, loading and clearing a job, editing
 * the active element, and colour choosers. Printing runs in order: BeginPrint renders _printImage
 * once and rotates or mirrors it, PrintPage copies that image onto every selected panel of the
 * sheet in millimetres, and EndPrint closes the printing form and restores the Print button. The
 * two load handlers build _currentJob from a chosen file, match its stock to a size button and
 * move the UI to a step. The handlers share _currentJob, _activeElement, the cached images and the
 * chooser fields, and clearing the job releases all of them.
 */
namespace Aldevia.LabelPrint
{
	#region Namespaces

	using ComponentFactory.Krypton.Toolkit;

	using Aldevia.LabelPrint.Data;
	using Aldevia.LabelPrint.Forms;
	using Aldevia.LabelPrint.Library;

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using PrintDialog = System.Windows.Forms.PrintDialog;

	using RealUnits;


	using System.Xml.Serialization;



	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;

	using Template = Data.Template;

	using Image = Library.Image;
	using System.Configuration;
	#endregion

  public partial class frmMain : Form
  {
		
		#region Event Handlers

		#region Printing Handlers

		/// <summary>
		/// Needs _printImage from printDoc_BeginPrint and a _currentJob with a Size; the same image
		/// is drawn once per selected panel, and every page reports no more pages.
		/// </summary>
		private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Ensure that there is not another page to print.

			e.HasMorePages = false;

			// Millimetres are the page unit, so the job's label sizes, gaps and first-label
			// offsets can be used as drawing coordinates directly.
			e.Graphics.PageUnit = GraphicsUnit.Millimeter;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

			// With Rotate90 the width and height swap, so a 50 by 30 label is drawn as 30 wide and
			// 40 long would become 40 tall; the int cast keeps only whole millimetres.
			var sizeOfLabel = new System.Drawing.Size((int)(_currentJob.Size.Rotate90 ? _currentJob.Size.Height : _currentJob.Size.Width), (int)(_currentJob.Size.Rotate90 ? _currentJob.Size.Width : _currentJob.Size.Height));

			// Saving a copy of the image is optional and any failure is swallowed, so a bad save
			// path never stops the page from printing.
			try
			{
				if (!string.IsNullOrWhiteSpace(Library.Configuration.SaveImagePath))
				{
					_printImage.Save(Library.Configuration.SaveImagePath);
				}
			}
			catch
			{
				// ignored
			}

			// Work out where all of the labels are along the sheet of paper.

			var bounds = e.PageSettings.PrintableArea;
			// PrintableArea is in hundredths of an inch, so dividing by 100 gives inches, which
			// DistanceF converts to millimetres; the printer's hard margin is then subtracted so
			// that label positions are measured from the paper edge.
			var offsetLeft = new DistanceF(bounds.Left / 100f, Unit.Inches);
			var offsetTop = new DistanceF(e.PageSettings.PrintableArea.Top / 100f, Unit.Inches);

			// The step from one label's origin to the next is the label size in the direction it
			// is printed, plus the gap added in the loop below.
			double horizontalIncrement = _currentJob.Size.Rotate90 ? _currentJob.Size.Height : _currentJob.Size.Width;
			double verticalIncrement = _currentJob.Size.Rotate90 ? _currentJob.Size.Width : _currentJob.Size.Height;

			// Columns are the outer loop and rows the inner one; both are zero-based.
			for (int printAcross = 0; printAcross < _currentJob.Size.LabelsAcross; printAcross++)
			{
				for (int printDown = 0; printDown < _currentJob.Size.LabelsDown; printDown++)
				{
					// Only panels that PanelSelected reports as chosen are printed, so part-used
					// sheets can skip positions.
					if (PanelSelected(printAcross, printDown) == true)
					{
						// Draw to the screen image.

						float left = (float)(_currentJob.Size.FirstLabelLeft + ((horizontalIncrement + _currentJob.Size.HorizontalGap) * printAcross)) - offsetLeft.Millimeters - _horizontalAdjustment;
						// Like left above, top is the first label's offset plus one step per row,
						// less the printable margin and the user's adjustment; for example, with
						// FirstLabelLeft 10, width 50, gap 5 and column 2, left is 10 + 55 × 2 =
						// 120 before the margin and adjustment are subtracted.
						float top = (float)(_currentJob.Size.FirstLabelTop + ((verticalIncrement + _currentJob.Size.VerticalGap) * printDown)) - offsetTop.Millimeters - _verticalAdjustment;

						// The image is enlarged by BleedArea on every side: with a bleed of 1 a 50
						// by 30 label is drawn 52 by 32, starting 1 mm up and to the left.
						e.Graphics.DrawImage(_printImage, left - (float)Library.Configuration.BleedArea, top - (float)Library.Configuration.BleedArea, sizeOfLabel.Width + (2 * (float)Library.Configuration.BleedArea), sizeOfLabel.Height + (2 * (float)Library.Configuration.BleedArea));

						// The border is optional and is drawn BorderOffset outside the label on
						// every side; a negative offset draws it inside the label edge.
						if (_currentJob.Size.BorderPen != null)
						{
							e.Graphics.DrawRectangle(_currentJob.Size.BorderPen, left - _currentJob.Size.BorderOffset, top - _currentJob.Size.BorderOffset, sizeOfLabel.Width + (_currentJob.Size.BorderOffset * 2), sizeOfLabel.Height + (_currentJob.Size.BorderOffset * 2));
						}

						// The reference is centred above the label and the size and print time are
						// centred below it, both in gray.
						if (_currentJob.Size.PrintAdditionalInformation)
						{
							var printAdditionalInformationFont = new Font(Font.FontFamily, 9, FontStyle.Regular);

							var textToPrint = string.Format("Reference: {0}", _currentJob.Reference.ToString());

							SizeF measureTextSize = e.Graphics.MeasureString(textToPrint, printAdditionalInformationFont);

							// X centres the text on the label width; Y puts the text 1.5 text
							// heights above the label top, plus the border offset when it is
							// positive (Math.Max treats a negative offset as 0).
							e.Graphics.DrawString(textToPrint, printAdditionalInformationFont, Brushes.Gray, new PointF((float)(left + ((_currentJob.Size.Rotate90 ? _currentJob.Size.Height : _currentJob.Size.Width) / 2d) - (measureTextSize.Width / 2)), top - Math.Max(_currentJob.Size.BorderOffset, 0) - (measureTextSize.Height * 1.5f)));

							// Label dimensions and print date.

							textToPrint = string.Format("{0}x{1}; {2:dd-MMM-yyyy HH:mm:ss}", _currentJob.Size.Width, _currentJob.Size.Height, DateTime.Now);

							// Draw them on the image.

							measureTextSize = e.Graphics.MeasureString(textToPrint, printAdditionalInformationFont);

							// The text goes below the label's bottom edge, past twice the border
							// offset when it is positive, with half a text height of space; the
							// size shown is the job's Width by Height, not swapped for Rotate90.
							e.Graphics.DrawString(textToPrint, printAdditionalInformationFont, Brushes.Gray, new PointF((float)(left + ((_currentJob.Size.Rotate90 ? _currentJob.Size.Height : _currentJob.Size.Width) / 2d) - (measureTextSize.Width / 2)), top + (float)(_currentJob.Size.Rotate90 ? _currentJob.Size.Width : _currentJob.Size.Height) + Math.Max(_currentJob.Size.BorderOffset * 2, 0) + (measureTextSize.Height * 0.5f)));
							// A new font is created for each printed label, so it is disposed here
							// inside the loop.
							printAdditionalInformationFont.Dispose();
						}
					}
				}
			}

			btnPrint.Checked = false;
		}

		/// <summary>
		/// Runs once the print job finishes and tears down the progress form; setting the field to
		/// null lets later code see that no form is open.
		/// </summary>
		private void printDoc_EndPrint(object sender, PrintEventArgs e)
		{
			#region Close Printing Form

			if (_frmPrinting != null)
			{
				_frmPrinting.Hide();
				_frmPrinting.Dispose();

				_frmPrinting = null;
			}

			#endregion

			// Restores the Print button and cursor that were changed while the job printed.
			btnPrint.Enabled = true;
			Cursor = Cursors.Default;
			btnPrint.Checked = false;
			btnPrint.Focus();
		}

		/// <summary>
		/// Renders the print image, rotating and mirroring it as required.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void printDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			// Render preview image.

			if (_printImage == null)
			{
				// The image is rendered only when none is cached, so repeat prints reuse it until
				// btnClearJob_Click disposes it and sets it to null.
				_printImage = Image.GenerateMainImage(300D, _currentJob, null, true, true, false);

				// Rotate Image (if necessary)

				if (_currentJob.Orientation == Library.Orientation.Portrait)
				{
					// Portrait orientation and Rotate90 each turn the image 90 degrees clockwise
					// in place, so a job with both ends up turned 180 degrees.
					_printImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
				}

				if (_currentJob.Size.Rotate90)
				{
					_printImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
				}

				// Check to see if we need to mirror it.

				if (chkReversePrint.Checked)
				{
					// Mirroring comes after the rotations; because the image is cached, the
					// Reverse Print state at the first render is the one that is printed.
					_printImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
				}
			}
		}

		private void printDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
		{
		}

		#endregion

		#region Background

		#region New Sign

		// Add from template

		private void btnNewHealthSafety_Click(object sender, EventArgs e)
		{
			// The wait cursor covers the dialog and the load; both the finally block and the final
			// line restore it, so cancel and error paths also reset it.
			Cursor = Cursors.WaitCursor;

			// Template Chooser.

			var template = new Aldevia.LabelPrint.Forms.Template();

			if (template.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Lets the form repaint after the chooser closes and before the slower file
					// load begins.
					Application.DoEvents();

					// Clear All Template Element Values

					foreach (KryptonCheckButton templateButton in _templateButtons)
					{
						// Element values from any earlier job are wiped on every template button
						// so the new job starts empty; a Tag that is not a Template yields null
						// and the outer catch reports the failure.
						var buttonTemplate = templateButton.Tag as Data.Template;

						buttonTemplate.ClearElementValues();
					}
            
					// Load XML File and setup UI

					try
					{
						// Building the Job reads the chosen file; if that fails, the message is
						// shown and logged, and the previous _currentJob is kept because the
						// assignment never happened.
						_currentJob = new Job(template.SelectedFile);
					}
					catch (Exception err)
					{
						KryptonMessageBox.Show(Resources.stringUnableToLoadSelectedSign + err.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

						Log.RecordToLog("btnLoadSign", "Unable to load sign", err);

						return;
					}

					// If the size of the stock is provided, to ensure that it is correct to print with, match it to one of the three sizes.

					if (_currentJob.Size != null)
					{
						// PaperSize is cleared so that a stock match must be found again; with no
						// printer the match is skipped and PaperSize stays null.
						_currentJob.Size.PaperSize = null;

						if (Program.NoPrinter == false)
						{
							foreach (KryptonCheckButton button in _sizeButtons)
							{
								Data.Size size = button.Tag as Data.Size;

								// A size button matches only on exact page width and height; the
								// first match supplies the paper size and printer tray.
								if (size.PageWidth == _currentJob.Size.PageWidth && size.PageHeight == _currentJob.Size.PageHeight)
								{
									_currentJob.Size.PaperSize = size.PaperSize;

									_currentJob.Size.PrinterSource = size.PrinterSource;

									break;
								}
							}

							// No matching stock stops the load: _currentJob is already replaced,
							// but StartJob is not called and the step is not changed.
							if (_currentJob.Size.PaperSize == null)
							{
								KryptonMessageBox.Show(Resources.stringUnableToLoadSign, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
						}
						// Orientation counts as already chosen when the label is square or the job
						// fixes its orientation; for example, 50 by 50 gives true, while 50 by 30
						// with UserChoice gives false so the user must pick one.
						_orientationSelected = (_currentJob.Size.Width == _currentJob.Size.Height) || (_currentJob.Orientation != Library.Orientation.UserChoice) || ((_currentJob.Size.Width == _currentJob.Size.Height) && (_currentJob.Orientation == Library.Orientation.UserChoice));
					}
					else
					{
						// A job with no size has no orientation yet.
						_orientationSelected = false;
					}

					// StartJob receives the selected file's name, or null when there is no file.
					_currentJob.StartJob(template.SelectedFile == null ? null : template.SelectedFile.Name);
            
					// Update UI for progress

					SetupStep(Steps.Elements);
				}
				catch (Exception err)
				{
					// Any other failure during setup discards the new job entirely.
					KryptonMessageBox.Show(Resources.stringUnableToLoadSelectedSign + err.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					Log.RecordToLog("btnLoadSign", "Failure Loading Sign", err);

					_currentJob = null;
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}

			Cursor = Cursors.Default;
		}

		#endregion

		// Select File from Dialog 
		private void btnLoadSign_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			// Template Chooser.
      
			Load loadForm = new Load();

			// Same load sequence as btnNewHealthSafety_Click, but the file comes from the Load
			// form and the next step depends on what the saved job already contains.
			if (loadForm.ShowDialog() == DialogResult.OK)
			{
				try
				{
					try
					{
						Cursor = Cursors.WaitCursor;

						Application.DoEvents();

						// Clear All Template Element Values

						foreach (KryptonCheckButton templateButton in _templateButtons)
						{
							Data.Template buttonTemplate = templateButton.Tag as Data.Template;

							buttonTemplate.ClearElementValues();
						}
            
						// Load XML File and setup UI

						try
						{
							// If the file cannot be read, the message is shown and logged and the
							// previous job is kept.
							_currentJob = new Job(loadForm.SelectedFile);
						}
						catch (Exception err)
						{
							KryptonMessageBox.Show(Resources.stringUnableToLoadSelectedSign + err.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

							Log.RecordToLog("btnLoadSign", "Unable to load sign", err);

							return;
						}

						// If the size of the stock is provided, to ensure that it is correct to print with, match it to one of the three sizes.

						if (_currentJob.Size != null)
						{
							_currentJob.Size.PaperSize = null;

							if (Program.NoPrinter == false)
							{
								foreach (KryptonCheckButton button in _sizeButtons)
								{
									Data.Size size = button.Tag as Data.Size;

									if (size.PageWidth == _currentJob.Size.PageWidth && size.PageHeight == _currentJob.Size.PageHeight)
									{
										_currentJob.Size.PaperSize = size.PaperSize;

										_currentJob.Size.PrinterSource = size.PrinterSource;

										break;
									}
								}

								if (_currentJob.Size.PaperSize == null)
								{
									KryptonMessageBox.Show(Resources.stringUnableToLoadSign, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									return;
								}
							}
							_orientationSelected = (_currentJob.Size.Width == _currentJob.Size.Height) || (_currentJob.Orientation != Library.Orientation.UserChoice) || ((_currentJob.Size.Width == _currentJob.Size.Height) && (_currentJob.Orientation == Library.Orientation.UserChoice));
						}
						else
						{
							_orientationSelected = false;
						}

						_currentJob.StartJob(loadForm.SelectedFile == null ? null : loadForm.SelectedFile.Name);
            
						// Update UI for progress

						if (_currentJob.Substrate == null)
						{
							// The first missing piece decides the step, checked in order:
							// substrate, size, orientation (only for non-square labels with
							// UserChoice), border, template, then picture (the template has an
							// image slot with no image); for example, a job with substrate and a
							// 50 by 30 UserChoice size opens at Orientation.
							SetupStep(Steps.BackingMaterial);
						}
						else if (_currentJob.Size == null)
						{
							SetupStep(Steps.MakeAndColour);
						}
						else if (_currentJob.Size.Width != _currentJob.Size.Height && _currentJob.Orientation == Library.Orientation.UserChoice)
						{
							SetupStep(Steps.Orientation);
						}
						else if (_currentJob.Border == null)
						{
							SetupStep(Steps.Border);
						}
						else if (_currentJob.Template == null)
						{
							SetupStep(Steps.Wordings);
						}
						else if (_currentJob.Template.ContainsImages != null && _currentJob.Template.ContainsImages.Image == null)
						{
							SetupStep(Steps.PictureChoice);
						}
						else
						{
							SetupStep(Steps.Elements);
						}
					}
					catch (Exception err)
					{
						KryptonMessageBox.Show(Resources.stringUnableToLoadSelectedSign + err.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

						Log.RecordToLog("btnLoadSign", "Failure Loading Sign", err);

						_currentJob = null;
					}
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}

			// Also reached when the Load form is cancelled.
			Cursor = Cursors.Default;
		}

		// Show Save Job Form and refernece the input to the current sign

		private void btnSaveJob_Click(object sender, EventArgs e)
		{
			PlayClick();

			// The Save form receives the current job and the rendered main image; the dialog's
			// result is not used.
			Save save = new Save(_currentJob, _mainImage);
			save.ShowDialog();
		}

		// Clear Main Sign

		private void btnClearJob_Click(object sender, EventArgs e)
		{
			// No is the default button, so pressing Enter keeps the job.
			if (KryptonMessageBox.Show(Resources.stringClearJobCheck, Resources.stringClearJob, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}

			// The UI returns to the Start step before the job is disposed and its references are
			// dropped.
			SetupStep(Steps.Start);

			_currentJob.Dispose();

			_currentJob = null;

			_activeElement = null;
            
			// Section and item buttons are unchecked so no earlier choice stays highlighted.
			if (_substrateSectionButtons != null)
			{
				foreach (CheckBox button in _substrateSectionButtons)
				{
					button.Checked = false;
				}
			}

			if (_sizeSectionButtons != null)
			{
				foreach (CheckBox button in _sizeSectionButtons)
				{
					button.Checked = false;
				}
			}

			if (_borderSectionButtons != null)
			{
				foreach (CheckBox button in _borderSectionButtons)
				{
					button.Checked = false;
				}
			}

			if (_imageSectionButtons != null)
			{
				foreach (CheckBox button in _imageSectionButtons)
				{
					button.Checked = false;
				}
			}

			if (_substrateButtons != null)
			{
				foreach (KryptonCheckButton button in _substrateButtons)
				{
					button.Checked = false;
				}
			}
            
			if (_sizeButtons != null)
			{
				foreach (KryptonCheckButton button in _sizeButtons)
				{
					button.Checked = false;
				}
			}

			if (_borderButtons != null)
			{
				foreach (KryptonCheckButton button in _borderButtons)
				{
					Border border = button.Tag as Border;

					// Each border's loaded image is unloaded, so it is loaded again when the
					// border is next used.
					border.UnloadImage();

					button.Checked = false;
				}
			}

			ClearImageButtons();

			if (_templateButtons != null)
			{
				foreach (KryptonCheckButton button in _templateButtons)
				{
					button.Checked = false;
				}
			}

			// Remove all fields.

			if (tblStepElementLeft != null)
			{
				// Controls are removed from the front one at a time and disposed only after they
				// leave the table.
				while (tblStepElementLeft.Controls.Count > 0)
				{
					Control del = tblStepElementLeft.Controls[0];
					tblStepElementLeft.Controls.RemoveAt(0);
					del.Dispose();
				}
			}

			// Clear up remaining images.

			if (_imageCustomButtons != null)
			{
				// Each custom image button owns a Picture in its Tag; both are disposed before the
				// entry is removed from the list.
				while (_imageCustomButtons.Count > 0)
				{
					Picture picture = _imageCustomButtons[0].Tag as Picture;

					picture.Dispose();

					_imageCustomButtons[0].Dispose();

					_imageCustomButtons.RemoveAt(0);
				}
			}

			if (_substrateSectionButtons != null)
			{
				if (_substrateSectionButtons.Count > 0)
				{
					// The first tab of each section is selected again, matching a fresh start.
					_substrateSectionButtons[0].Checked = true;
				}
			}

			if (_sizeSectionButtons != null)
			{
				if (_sizeSectionButtons.Count > 0)
				{
					_sizeSectionButtons[0].Checked = true;
				}
			}

			if (_borderSectionButtons != null)
			{
				if (_borderSectionButtons.Count > 0)
				{
					_borderSectionButtons[0].Checked = true;
				}
			}

			// The picture boxes let go of the images before those images are disposed below.
			imgProduction.Image = null;
			imgPreview.Image = null;

			if (_mainImage != null)
			{
				_mainImage.Dispose();
			}

			if (_productionImage != null)
			{
				_productionImage.Dispose();
			}

			if (_printImage != null)
			{
				_printImage.Dispose();
			}

			_mainImage = null;

			_productionImage = null;
            
			_printImage = null;

			// A forced full collection releases the memory of the large bitmaps that were just
			// disposed.
			GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);

			// Neither orientation button stays selected for the next job.
			btnPortrait.Checked = btnLandscape.Checked = false;
		}

		#endregion

		#region Font

		private void btnFontMinus_Click(object sender, EventArgs e)
		{
			// An empty box, or text that is not a whole number (pasted text can be), counts as 1.
			int size = int.TryParse(txtFontSize.Text, out size) ? size : 1;

			// Size 1 is the floor: "1" stays 1, and empty or non-numeric text also becomes 1.
			if (size > 1)
			{
				size--;
			}

			// Setting Text raises txtFontSize_TextChanged, which applies the size to the element.
			txtFontSize.Text = size.ToString();

			// Selecting the text means the next typed digits replace it.
			txtFontSize.SelectAll();
		}

		private void btnFontPlus_Click(object sender, EventArgs e)
		{
			int size = int.TryParse(txtFontSize.Text, out size) ? size : 1;

			// The size stops at 250; "250" stays 250.
			if (size < 250)
			{
				size++;
			}

			txtFontSize.Text = size.ToString();
			txtFontSize.SelectAll();
		}

		private void txtFontSize_TextChanged(object sender, EventArgs e)
		{
			// When ProcessTextChangeEvents is false, the text can be set without changing the
			// element or the preview.
			if (ProcessTextChangeEvents == false)
			{
				return;
			}

			PlayClick();

			// This runs for every text change, including the Plus and Minus buttons, and it needs
			// an active element. Text that is not a whole number, such as a pasted word, counts as 1.
			int size;
			// Typing "0" passes the key filter and sets size 0, because only the Minus button
			// enforces the floor of 1.
			_activeElement.CurrentFont.Size = int.TryParse(txtFontSize.Text, out size) ? size : 1;

			// The audit is updated before the preview is regenerated with the new size.
			_currentJob.UpdateAudit();

			GeneratePreviewImage();
		}

		private void txtFontSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only the digits 0 to 9 and Backspace are accepted, so pasted text is the only way for
			// other characters to reach the size.
			e.Handled = e.KeyChar != (char)Keys.Back && (e.KeyChar < '0' || e.KeyChar > '9');
		}

		#endregion

		#region Check

		private void btnIncreaseVertical_Click(object sender, EventArgs e)
		{
			if (_activeElement != null)
			{
				// Growth happens on both sides so the centre stays put: a box at Y 10 with height
				// 20 becomes Y 9 with height 22.
				_activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X, _activeElement.CurrentPosition.Y - 1, _activeElement.CurrentPosition.Width, _activeElement.CurrentPosition.Height + 2);

				// The preview timer's handler is called directly so the change appears at once.
				tmrPreview_Tick(sender, e);
			}
		}

		private void btnDecreaseVertical_Click(object sender, EventArgs e)
		{
			if (_activeElement != null)
			{
				RectangleF rectF = _activeElement.CurrentPosition;

				// Shrinking stops once the height is 3 or less: 5 goes to 3 and stops, while 4
				// goes to 2.
				if (rectF.Height > 3)
				{
					_activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X, _activeElement.CurrentPosition.Y + 1, _activeElement.CurrentPosition.Width, _activeElement.CurrentPosition.Height - 2);
					tmrPreview_Tick(sender, e);
				}
			}
		}

		private void btnIncreaseHorizontal_Click(object sender, EventArgs e)
		{
			if (_activeElement != null)
			{
				// Width grows by 1 mm on each side, keeping the horizontal centre.
				_activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X - 1, _activeElement.CurrentPosition.Y, _activeElement.CurrentPosition.Width + 2, _activeElement.CurrentPosition.Height);

				tmrPreview_Tick(sender, e);
			}
		}

		private void btnDecreaseHorizontal_Click(object sender, EventArgs e)
		{
			if (_activeElement != null)
			{
				RectangleF rectF = _activeElement.CurrentPosition;

				// Width follows the same floor as height: a shrink is applied only while the width
				// is above 3.
				if (rectF.Width > 3)
				{
					_activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X + 1, _activeElement.CurrentPosition.Y, _activeElement.CurrentPosition.Width - 2, _activeElement.CurrentPosition.Height);

					tmrPreview_Tick(sender, e);
				}
			}
		}

		#endregion

		private void btnExit_Click(object sender, EventArgs e)
		{
			// No is the default button; only Yes closes the form, and it does so with an OK
			// result.
			if (KryptonMessageBox.Show(Resources.stringExit, Resources.stringApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}

			// Bye

			DialogResult = DialogResult.OK;
			Close();
		}

		#region Sign Content

		#region Custom Colour Events

		/// <summary>
		/// Reached from the text colour plate's full-palette option; the plate is closed first,
		/// then a colour dialog opens seeded with the active element's colour.
		/// </summary>
		private DialogResult plate_ColorPaletteSelected(ref Color color)
		{
			PlayClick();

			// Shut down the color palette.
			if (_textColourChooser != null)
			{
				_textColourChooser.Visible = false;

				if (_textColourChooser != null)
				{
					Controls.Remove(_textColourChooser);

					_textColourChooser.Dispose();

					_textColourChooser = null;
				}
			}

			// Show the color dialog

			ColorDialog col = new ColorDialog
				{
					AllowFullOpen = true,
					AnyColor = false,
					FullOpen = false,
					Color = _activeElement.CurrentColour,
					ShowHelp = false
				};

			int[] colours = Registry.GetIntArray(string.Empty, "CustomColours");

			// The saved custom colours are shown with values equal to 16777215 removed and
			// duplicates dropped.
			if (colours != null)
			{
				// Tidy up the colours for the user.

				col.CustomColors = colours.Where(x => x != 16777215).Distinct().ToArray();
			}

			DialogResult result = col.ShowDialog();

			// Only OK applies the colour to the element and button tag and saves the dialog's
			// custom colours; Cancel changes nothing.
			if (result == DialogResult.OK)
			{
				_activeElement.CurrentColour = col.Color;
				btnColourDropdown.Tag = col.Color;

				GeneratePreviewImage();

				// Save done for next time.

				Registry.SetIntArrayValue(string.Empty, "CustomColours", col.CustomColors);
			}

			// Cancel is returned whatever the dialog result; the colour has already been applied
			// above.
			return DialogResult.Cancel;
		}

		/// <summary>
		/// Colour plate selection event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void plate_SelectedColorChanged(object sender, EventArgs e)
		{
			// A swatch chosen on the plate is applied to the active element and the button tag,
			// the preview is redrawn and the plate is closed.
			PlayClick();

			if (_textColourChooser != null)
			{
				btnColourDropdown.Tag = _textColourChooser.SelectedColor;

				_activeElement.CurrentColour = _textColourChooser.SelectedColor;

				GeneratePreviewImage();

				// Shut down the color palette.
				_textColourChooser.Visible = false;

				if (_textColourChooser != null)
				{
					Controls.Remove(_textColourChooser);

					_textColourChooser.Dispose();

					_textColourChooser = null;
				}
			}
		}

		/// <summary>
		/// Exit plate.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void plate_LostFocus(object sender, EventArgs e)
		{
			// Leaving the plate closes it: hide, remove from the form, dispose, then set to null
			// so the next click can build a new one.
			if (_textColourChooser != null)
			{
				_textColourChooser.Visible = false;

				Controls.Remove(_textColourChooser);

				_textColourChooser.Dispose();

				_textColourChooser = null;
			}
		}

		/// <summary>
		/// Unchecks the button and then follows the same path as Next.
		/// </summary>
		private void btnElementsComplete_Click(object sender, EventArgs e)
		{
			btnElementsComplete.Checked = false;

			btnNext_Click(sender, e);
		}

		/// <summary>
		/// Fixes an issue where the button gets check when you close the colour picker by doing it on a blur.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnColourDropdown_CheckedChanged(object sender, EventArgs e)
		{
			btnColourDropdown.Checked = false;
		}

		#endregion

		#region Background Colour (Sign)


		private void btnElementBackground_Click(object sender, EventArgs e)
		{
			// Only one background chooser is open at a time; further clicks are ignored until it
			// closes.
			if (_backgroundChooser != null)
			{
				return;
			}

			PlayClick();

			// Palette

			_backgroundChooser = new Library.Office2007ColorPlate
				{
					Location = ScreenAdjust(grpMove.PointToScreen(new Point(btnElementBackground.Left, btnElementBackground.Bottom + 2))),
					Name = "_TextColourChoice",
					SelectedColor = _activeElement.CurrentBackgroundColour,
					ShowNoColour = true,
					TabIndex = 19
				};

			// The plate reports a swatch choice or a request for the full palette; both close it.
			_backgroundChooser.SelectedColorChanged += background_SelectedColorChanged;
			_backgroundChooser.ColorPaletteSelected += background_ColorPaletteSelected;

			_backgroundChooser.Visible = true;

			// The plate is added to the form itself so that it floats above the other controls.
			Controls.Add(_backgroundChooser);

			_backgroundChooser.BringToFront();

			// If the plate would run off the bottom of the form it is moved up: a bottom of 820 in
			// an 800 high client area moves it up 20.
			if (_backgroundChooser.Bottom > ClientSize.Height)
			{
				_backgroundChooser.Top -= _backgroundChooser.Bottom - ClientSize.Height;
			}

			_backgroundChooser.Focus();

			// Losing focus closes the plate, just as choosing a colour does.
			_backgroundChooser.LostFocus += background_LostFocus;
		}

		private void btnElementBackground_CheckedChanged(object sender, EventArgs e)
		{
			btnElementBackground.Checked = false;
		}

		#endregion

		#region Custom Colour Events

		/// <summary>
		/// The palette dialog is seeded with the job background; on OK the colour goes to the
		/// active element when there is one, otherwise to the job's background.
		/// </summary>
		private DialogResult background_ColorPaletteSelected(ref Color color)
		{
			PlayClick();

			// Shut down the color palette.
			if (_backgroundChooser != null)
			{
				_backgroundChooser.Visible = false;

				if (_backgroundChooser != null)
				{
					Controls.Remove(_backgroundChooser);

					_backgroundChooser.Dispose();

					_backgroundChooser = null;
				}
			}

			// Show the color dialog

			ColorDialog col = new ColorDialog
				{
					AllowFullOpen = true,
					AnyColor = false,
					FullOpen = false,
					Color = _currentJob.Background,
					ShowHelp = false
				};

			int[] colours = Registry.GetIntArray(string.Empty, "CustomColours");

			if (colours != null)
			{
				// Tidy up the colours for the user.

				col.CustomColors = colours.Where(x => x != 16777215).Distinct().ToArray();
			}

			var result = col.ShowDialog();

			if (result == DialogResult.OK)
			{
				if (_activeElement != null)
				{
					_activeElement.CurrentBackgroundColour = col.Color;
				}
				else
				{
					_currentJob.Background = col.Color;
				}

				GeneratePreviewImage();

				// Save done for next time.

				Registry.SetIntArrayValue(string.Empty, "CustomColours", col.CustomColors);
			}

			return DialogResult.Cancel;
		}

		/// <summary>
		/// Colour plate selection event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void background_SelectedColorChanged(object sender, EventArgs e)
		{
			PlayClick();

			if (_backgroundChooser != null)
			{
				// A swatch from this plate always sets the active element's background, never the
				// job's.
				_activeElement.CurrentBackgroundColour = _backgroundChooser.SelectedColor;

				GeneratePreviewImage();

				// Shut down the color palette.
				_backgroundChooser.Visible = false;

				if (_backgroundChooser != null)
				{
					Controls.Remove(_backgroundChooser);

					_backgroundChooser.Dispose();

					_backgroundChooser = null;
				}
			}
		}

		/// <summary>
		/// Colour plate selection event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void signbackground_SelectedColorChanged(object sender, EventArgs e)
		{
			// Same as background_SelectedColorChanged, except that the chosen colour becomes the
			// whole job's background.
			PlayClick();

			if (_backgroundChooser != null)
			{
				_currentJob.Background = _backgroundChooser.SelectedColor;

				GeneratePreviewImage();

				// Shut down the color palette.
				_backgroundChooser.Visible = false;

				if (_backgroundChooser != null)
				{
					Controls.Remove(_backgroundChooser);

					_backgroundChooser.Dispose();

					_backgroundChooser = null;
				}
			}
		}

		/// <summary>
		/// Exit palette.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void background_LostFocus(object sender, EventArgs e)
		{
			// Same teardown as plate_LostFocus, applied to the background chooser.
			if (_backgroundChooser != null)
			{
				_backgroundChooser.Visible = false;

				Controls.Remove(_backgroundChooser);

				_backgroundChooser.Dispose();

				_backgroundChooser = null;
			}
		}

		#endregion

		#region Rotation menu

		private void btnTextRotation_CheckedChanged(object sender, EventArgs e)
		{
			// Resets Checked so the rotation button never stays pressed.
			btnTextRotation.Checked = false;
		}

		#endregion

		#endregion

		#endregion
  }
}
