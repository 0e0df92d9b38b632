/*
 * Builds and refreshes the main form's step pages. Template buttons are filtered by the job's
 * size, orientation and chosen section, and the template's visible elements are listed as choosers
 * whose selection loads that element's settings into the editing controls. It also renders the
 * production image, lays out per-label checkboxes on the print page and shows or hides the size
 * and section buttons. Every element selection, whether from a chooser event or from
 * SetupElements, goes through element_SelectedChanged, and preview rendering is deferred by
 * restarting tmrPreview. The _checkChanging flag is shared by every call of the checkbox handler
 * so the Select All box and the per-label boxes do not keep re-triggering each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Aldevia.LabelPrint.Data;
using Aldevia.LabelPrint.Library;
using Panel = Aldevia.LabelPrint.Library.Panel;
using Size = Aldevia.LabelPrint.Data.Size;

namespace Aldevia.LabelPrint
{
	public partial class frmMain : Form
	{
		#region Private Methods
		/// <summary>
		/// Every template button is unchecked, but only matching ones are re-added to the table;
		/// the section comparison is made case-insensitive by upper-casing both sides.
		/// </summary>
		private void SetupTemplates()
		{
			tblTemplates.Controls.Clear();

			Refresh();

			// Decide on the section that is chosen
			string section = null;

			// The loop stops at the first checked section button because section is no longer
			// null; with none checked, every section is accepted as "ALL".
			for (int i = 0; i < _templateSectionButtons.Count && section == null; i++)
			{
				if (_templateSectionButtons[i].Checked) section = _templateSectionButtons[i].Text.ToUpper();
			}
			if (section == null) section = "ALL";

			// Clear all the templates
			foreach (var templateButton in _templateButtons)
			{
				templateButton.Checked = false;

				// Cater for the orientation of the size
				var template = templateButton.Tag as Template;
				// Height and width are compared pairwise and orientation separately, so a 50 x 30
				// template does not match a 30 x 50 job.
				if ((template.TemplateSize.Height == _currentJob.Size.Height
					&& template.TemplateSize.Width == _currentJob.Size.Width
					&& template.Orientation == _currentJob.Orientation)
					&& (section == "ALL" || template.Section.ToUpper() == section))
				{
					tblTemplates.Controls.Add(templateButton);
				}
			}
		}

		/// <summary>
		/// Rebuilds the chooser list with a Background chooser at index 0, followed by one chooser
		/// per visible element in template order. The Background chooser has no Tag, which is how
		/// element_SelectedChanged tells it apart from element choosers.
		/// </summary>
		private void SetupElements()
		{
			tblStepElementLeft.Controls.Clear();
			imgPreview.Image = null;

			Refresh();

			// The first element should always be the background colour
			var background = new ElementChooser("Background");
			background.SelectedChanged += element_SelectedChanged;
			tblStepElementLeft.Controls.Add(background);
			Control controlToActivate = null;

			// Go through each of the printable elements
			foreach (var element in _currentJob.Template.Elements)
			{
				if (element.Visible)
				{
					// Prepare the element chooser
					var elementChooser = new ElementChooser(element.IsText && !string.IsNullOrWhiteSpace(element.Value) ? element.Value : element.Name);
					elementChooser.Tag = element;

					// Add the element chooser
					tblStepElementLeft.Controls.Add(elementChooser);

					// Activate the element (if required)
					if (element == _activeElement)
					{
						controlToActivate = elementChooser;
						elementChooser.Selected = true;
					}

					// Hook into the event
					elementChooser.SelectedChanged += element_SelectedChanged;
				}
			}

			// Default to the first element chooser
			grpText.Enabled = grpMove.Enabled = false;
			imgPreview.Image = null;

			// The previously active element is reselected if it is still visible. Otherwise the
			// Background chooser is selected, its up arrow is hidden and the last chooser's down
			// arrow is hidden.
			if (controlToActivate != null)
			{
				element_SelectedChanged(controlToActivate, null);
			}
			else
			{
				((ElementChooser)tblStepElementLeft.Controls[0]).Selected = true;
				((ElementChooser)tblStepElementLeft.Controls[0]).ShowUp = false;
				((ElementChooser)tblStepElementLeft.Controls[tblStepElementLeft.Controls.Count - 1]).ShowDown = false;
				element_SelectedChanged(tblStepElementLeft.Controls[0], null);
			}
		}

		/// <summary>
		/// On a selection, the other choosers are deselected, the active element is taken from the
		/// chooser's Tag and its values are copied into the editing controls. The Background
		/// chooser has no Tag, so selecting it shows grpBackground instead. If a chooser is
		/// deselected and none remain selected, the active element is cleared. In every handled
		/// case the preview is re-queued.
		/// </summary>
		private void element_SelectedChanged(object sender, EventArgs e)
		{
			var senderControl = sender as ElementChooser;

			// Decect the sender
			if (senderControl.Selected)
			{
				PlayClick();

				// Deselect all other controls
				foreach (var control in tblStepElementLeft.Controls)
				{
					if (control != senderControl)
					{
						((ElementChooser)control).Selected = false;
					}
				}

				// Setup the active element
				_activeImage = null;
				if (senderControl.Tag != null)
				{
					// Setup all the fields required
					_activeElement = senderControl.Tag as Template.ElementInformation;
					// _activeImage refers to the same element only when it is not text; it is null
					// for text elements.
					_activeImage = _activeElement.IsText ? null : _activeElement;

					// ProcessTextChangeEvents stays false while the fields are filled and is set
					// back to true once they are all written.
					ProcessTextChangeEvents = false;
					txtElementText.Text = _activeElement.Value;

					// Text based
					if (_activeElement.IsText)
					{
						lstFonts.Text = _activeElement.CurrentFont.Font.FontFamily.Name;
						txtFontSize.Text = _activeElement.CurrentFont.Size.ToString();
						btnBold.Checked = _activeElement.CurrentFont.Font.Bold;
						btnItalic.Checked = _activeElement.CurrentFont.Font.Italic;
						btnUnderline.Checked = _activeElement.CurrentFont.Font.Underline;
						btnColourDropdown.Tag = _activeElement.CurrentColour;
						btnRounding.Visible = false;
						grpMove.Height = 230;
					}
					else if (!_activeElement.IsText && _activeElement.IsBorder)
					{
						// Border elements reuse the opacity button with a width image and show the
						// rounding button.
						btnOpacity.Values.Image = Resources.bitmapWidthButton;
						btnRounding.Visible = true;
						grpMove.Height = 230;
					}
					else
					{
						btnOpacity.Values.Image = Resources.bitmapOpacity;
						btnRounding.Visible = false;
						grpMove.Height = 230;
					}
					txtXPos.Text = _activeElement.CurrentPosition.X.ToString();
					txtYPos.Text = _activeElement.CurrentPosition.Y.ToString();
					trackOpacity.Value = _activeElement.Opacity;
					ProcessTextChangeEvents = true;

					// Configure the screen
					grpText.Enabled = grpText.Visible = _activeElement.IsText;
					grpBackground.Visible = false;
					grpMove.Enabled = grpMove.Visible = true;
					// Index 0 is the Background chooser, so an element at index 1 cannot move up
					// and the last one cannot move down; with 4 controls, index 1 has up disabled
					// and down enabled since 1 < 3.
					btnLayerDown.Enabled = tblStepElementLeft.Controls.GetChildIndex(senderControl) < tblStepElementLeft.Controls.Count - 1;
					btnLayerUp.Enabled = tblStepElementLeft.Controls.GetChildIndex(senderControl) > 1;
				}
				else
				{
					ProcessTextChangeEvents = false;
					grpText.Visible = grpMove.Visible = false;
					grpBackground.Visible = true;
					_activeImage = _activeElement = null;
					ProcessTextChangeEvents = true;
				}

				if (grpText.Visible)
				{
					// Position the form element
					grpText.SetBounds(0, Math.Max(0, (grpPrintAdjust.Top - (grpMove.Height + grpText.Height)) / 2), 0, 0, BoundsSpecified.Y);
					grpMove.SetBounds(0, grpText.Bottom + 5, 0, 0, BoundsSpecified.Y);
				}
				else if (grpMove.Visible)
				{
					grpMove.SetBounds(0, (grpPrintAdjust.Top - grpMove.Height) / 2, 0, 0, BoundsSpecified.Y);
				}

				// Save to the task
				GeneratePreviewImage();
			}
			else if (tblStepElementLeft.Controls.Cast<ElementChooser>().Any(x => x.Selected) == false)
			{
				_activeImage = _activeElement = null;
				grpText.Enabled = grpMove.Enabled = false;
				GeneratePreviewImage();
			}
		}

		/// <summary>
		/// Restarting the timer means a burst of calls produces a single tick after the last call.
		/// </summary>
		private void GeneratePreviewImage()
		{
			tmrPreview.Stop();
			tmrPreview.Start();
		}

		/// <summary>
		/// Renders at print DPI after disposing the previous render. On null an error is shown and
		/// imgProduction is left unchanged. On success a resized copy is displayed and _printImage
		/// is disposed and cleared so it no longer refers to an earlier render.
		/// </summary>
		private void GenerateProductionImage()
		{
			// Calculate the internal page template dimensions; the previous image is released.
			if (_productionImage != null) _productionImage.Dispose();
			_productionImage = Library.Image.GenerateMainImage(Library.Image.DPIPrint, _currentJob, null, true, false, false);
			if (_productionImage == null)
			{
				KryptonMessageBox.Show(Resources.stringPreviewError, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				imgProduction.Image = Library.Image.ImageResize(_productionImage, imgProduction.ClientSize.Width, imgProduction.ClientSize.Height, false);
				if (_printImage != null) _printImage.Dispose();
				_printImage = null;
			}
		}

		/// <summary>
		/// The information text has two layouts depending on whether the size has Information text.
		/// The checkbox grid is built only when a sheet holds more than one label.
		/// </summary>
		private void SetupPrintPage()
		{
			// Pick the printer loading image
			imgLoadPrinter.Image = _currentJob.Size.ManualFeed ? Resources.bitmapLoadPrinter : Resources.bitmapLoadPrinterTray;

			// Configure the label text for the preview screen
			var panelText = _currentJob.Size.LabelsAcross > 1 || _currentJob.Size.LabelsDown > 1 ? Resources.stringPanels : "";
			lblPrintInformation.Text = string.IsNullOrEmpty(_currentJob.Size.Information)
				? string.Format("Label:\r\n{0}mm x {1}mm\r\n\r\n\r\nMedia:\r\n{2}mm x {3}mm\r\n\r\n{4}\r\n\r\n\r\n{5}",
					_currentJob.Size.Width, _currentJob.Size.Height, _currentJob.Size.PageWidth, _currentJob.Size.PageHeight, panelText, Resources.stringPressPrint)
				: string.Format("Label: {0}mm x {1}mm\r\n\r\nMedia: {2}mm x {3}mm\r\n\r\n{4}\r\n\r\n{5}\r\n\r\n{6}",
					_currentJob.Size.Width, _currentJob.Size.Height, _currentJob.Size.PageWidth, _currentJob.Size.PageHeight, _currentJob.Size.Information, panelText, Resources.stringPressPrint);
			lblPrintInformation.Visible = true;

			// Refresh the settings
			LoadPrintAdjustments();
			GenerateCrossHairs();

			// Now Create all the panels for the check box selection
			pnlPrinterPanels.Controls.Clear();
			if (_currentJob.Size.LabelsAcross > 1 || _currentJob.Size.LabelsDown > 1)
			{
				// Determine the total width available
				int totalWidth = lblPrintInformation.Parent.ClientSize.Width - 5;
				int totalHeight = lblPrintInformation.Parent.ClientSize.Height / 2;

				// Add each panel
				for (int across = 0; across < _currentJob.Size.LabelsAcross; across++)
				{
					for (int down = 0; down < _currentJob.Size.LabelsDown; down++)
					{
						var panel = new Panel
						{
							BorderStyle = BorderStyle.FixedSingle,
							Name = string.Format("panel_{0}_{1}", across, down),
							BackColor = Color.White
						};

						var check = new CheckBox
						{
							Name = string.Format("check_{0}_{1}", across, down),
							Text = "",
							CheckAlign = ContentAlignment.MiddleCenter
						};
						check.CheckedChanged += PrintPanel_CheckChanged;
						panel.Controls.Add(check);
						check.Dock = DockStyle.Fill;

						panel.Width = totalWidth / _currentJob.Size.LabelsAcross;
						panel.Height = totalHeight / (_currentJob.Size.LabelsDown + 1);
						panel.Location = new Point(2 + ((totalWidth / _currentJob.Size.LabelsAcross) * across), (totalHeight / (_currentJob.Size.LabelsDown + 1)) * down);
						pnlPrinterPanels.Controls.Add(panel);
					}
				}

				// Add the "select all" label
				var allPanel = new Panel
				{
					BorderStyle = BorderStyle.FixedSingle,
					Name = "panel_all",
					BackColor = Color.White
				};

				var allCheck = new CheckBox
				{
					Name = "check_all",
					Text = "Select All",
					CheckAlign = ContentAlignment.MiddleRight,
					TextAlign = ContentAlignment.MiddleLeft
				};
				allCheck.CheckedChanged += PrintPanel_CheckChanged;
				allPanel.Controls.Add(allCheck);
				allCheck.Dock = DockStyle.Fill;

				allPanel.Width = totalWidth / 2;
				allPanel.Height = totalHeight / (_currentJob.Size.LabelsDown + 1);
				allPanel.Location = new Point((totalWidth / 4), (totalHeight / (_currentJob.Size.LabelsDown + 1)) * _currentJob.Size.LabelsDown);
				pnlPrinterPanels.Controls.Add(allPanel);
			}
			// The previous step's resized production image is released before a new one is made.
			if (imgProduction.Image != null) imgProduction.Image.Dispose();
			imgProduction.Image = null;
		}

		/// <summary>
		/// Depth-first search: each child's nested checkboxes come before the child itself, and
		/// check_all is included.
		/// </summary>
		private IEnumerable<Control> GetAllCheckBoxControls(Control container)
		{
			// Return controls
			var list = new List<Control>();

			// Recurse through
			foreach (Control control in container.Controls)
			{
				list.AddRange(GetAllCheckBoxControls(control));
				if (control is CheckBox) list.Add(control);
			}

			// Return the list
			return list;
		}

		/// <summary>
		/// Setting a box's Checked inside this handler re-enters it, and _checkChanging makes those
		/// nested calls return early; the finally block always clears the flag.
		/// </summary>
		private void PrintPanel_CheckChanged(object sender, EventArgs e)
		{
			// Detect the change and handle it
			try
			{
				var senderControl = sender as CheckBox;
				if (senderControl.Name == "check_all")
				{
					if (_checkChanging) return;

					// Select or deselect all
					foreach (var control in GetAllCheckBoxControls(pnlPrinterPanels))
					{
						// Set on every iteration because each nested call, after its early return,
						// clears the flag in its finally block.
						_checkChanging = true;
						if (control != senderControl) ((CheckBox)control).Checked = senderControl.Checked;
					}
				}
				else
				{
					// Change the color of the panel
					var senderParent = senderControl.Parent as Panel;
					// The panel colour is updated before the guard, so it also changes when Select
					// All sets this box.
					senderParent.BackColor = senderControl.Checked ? Color.Green : Color.White;
					// Checks whether every per-label box is checked and syncs Select All; with 4
					// labels and 3 already checked, checking the fourth checks Select All, whose
					// nested call returns early without touching the others.
					if (_checkChanging) return;
					_checkChanging = true;

					// Find the check all control
					CheckBox allCheckBox = null;
					bool allChecked = true;
					foreach (var control in GetAllCheckBoxControls(pnlPrinterPanels))
					{
						if (((CheckBox)control).Name == "check_all") allCheckBox = (CheckBox)control;
						else if (((CheckBox)control).Checked == false && allChecked) allChecked = false;
					}

					// Change
					if (allCheckBox.Checked != allChecked) allCheckBox.Checked = allChecked;
				}

			}
			finally
			{
				_checkChanging = false;
			}
		}

		/// <summary>
		/// A size button is visible when its media type is included and it has no substrate list or
		/// the list contains the job's substrate name.
		/// </summary>
		private void SetupSizes()
		{
			// Decide whether the size button should be visible depending on whether the templates exist
			foreach (var control in _sizeButtons)
			{
				var size = (Size)control.Tag;
				control.Visible = Configuration.IncludeMedia(size.MediaType) &&
								(size.Substrates == null || size.Substrates.Count(x => x == _currentJob.Substrate.Name) > 0);
			}

			// Decide on the sections to include
			foreach (var control in _sizeSectionButtons)
			{
				bool include = false;
				if (control.Text == "All")
				{
					include = true;
				}
				else
				{
					// Include the group if and only if it has at least 1 element in it
					foreach (var sizeControl in _sizeButtons)
					{
						var size = (Size)sizeControl.Tag;
						if (sizeControl.Visible && size.Section == control.Text)
						{
							include = true;
							break;
						}
					}
				}
				control.Visible = include;
			}
		}
		#endregion
	}
}
