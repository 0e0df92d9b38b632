/*
 * Starts the main window and moves the user through the label wizard, steps Substrate → Size →
 * (Orientation) → Border → Template → (Image) → Element → Print, with all navigation sharing
 * _currentJob, _currentStep and _orientationSelected. Loading keeps the form hidden behind a
 * status window while the loaders run in order, stopping when one sets DialogResult to Abort.
 * Built buttons and fonts are moved into their controls only after every loader has run. Next and
 * Previous check the job and call SetupStep, and the editing handlers change the active element
 * and refresh the preview. Printing sets up printDoc and starts the job, and audit files are
 * uploaded by FTP when configured and then deleted.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

using Aldevia.LabelPrint.Data;
using Aldevia.LabelPrint.Forms;
using Aldevia.LabelPrint.Library;
using Template = Aldevia.LabelPrint.Data.Template;

using RealUnits;

using ComponentFactory.Krypton.Toolkit;

namespace Aldevia.LabelPrint
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// The form stays invisible until loading succeeds; any exception is logged and shown, and
		/// the form is closed, while the finally block always disposes the status window.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			Visible = false;
			Status frmLoading = new Status();
			frmLoading.Show();
			frmLoading.SetInformation(Resources.stringLoading, -1);
			try
			{
				// Failures while constructing and disposing these objects are swallowed, so
				// loading goes on either way.
				try
				{
					Library.Job j = new LabelPrint.Library.Job();
					j.Dispose();
					Library.Job.UsageAudit a = new LabelPrint.Library.Job.UsageAudit();
				}
				catch
				{
				}
				// The expiry date uses the pattern "ddd d-MMM-yyyy": abbreviated weekday, day with
				// no leading zero, abbreviated month and four-digit year.
				lblVersion.Text = string.Format("{0}: {1}\r\n{3}s {2:ddd d-MMM-yyyy}", Resources.stringApplicationTitle, Application.ProductVersion, Program.ExpiryDate, Resources.stringLicenseExpires);
				// True when either dimension is below 1024x768; for example, 1280x720 gives true
				// because 720 < 768.
				_smallButtons = ClientSize.Width < 1024 || ClientSize.Height < 768;
				RemoveButtonBorders();
				// A configured printer replaces the system default only when the setting is not
				// blank.
				if (!string.IsNullOrWhiteSpace(LabelPrint.Library.Configuration.DefaultPrinter))
					printDoc.PrinterSettings.PrinterName = LabelPrint.Library.Configuration.DefaultPrinter;
				// Simplex is set only on printers that report duplex support.
				if (printDoc.PrinterSettings.CanDuplex)
					printDoc.PrinterSettings.Duplex = Duplex.Simplex;
				lstFonts.ItemHeight = 30;

				// Every step panel is hidden while the loaders run, so the half-built UI is never
				// shown.
				pnlWelcome.Visible = pnlStepSizeRight.Visible = pnlStepOrientationRight.Visible = pnlStepBorderRight.Visible = pnlStepTemplateRight.Visible = pnlStepImageRight.Visible = pnlStepElementRight.Visible = pnlStepPrintRight.Visible = tblStepSizeLeft.Visible = tblStepBorderLeft.Visible = tblStepTemplateLeft.Visible = tblStepImageLeft.Visible = tblStepElementLeft.Visible = tblStepPrintLeft.Visible = pnlMiddleContainer.Visible = pnlSteps.Visible = false;
				pnlSteps.SendToBack();
				Visible = false;
				Refresh();

				// The handlers are attached before the fonts are added further down, so the items
				// are drawn and measured by them from the first.
				lstFonts.ComboBox.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
				lstFonts.ComboBox.MeasureItem += new MeasureItemEventHandler(ComboBox_MeasureItem);
				// Each loader gets the status window so it can report progress. A loader that sets
				// DialogResult to Abort makes this method return at once; the finally block still
				// disposes the status window.
				try
				{
					frmLoading.SetInformation(Resources.stringLoadingSubstrates, -1);
					LoadSubstrates(frmLoading);
					if (DialogResult == DialogResult.Abort)
						return;
					frmLoading.SetInformation(Resources.stringLoadingSizes, -1);
					LoadSizes(frmLoading);
					if (DialogResult == DialogResult.Abort)
						return;
					frmLoading.SetInformation(Resources.stringLoadingFrames, -1);
					LoadBorder(frmLoading);
					if (DialogResult == DialogResult.Abort)
						return;
					frmLoading.SetInformation(Resources.stringLoadingTemplates, -1);
					LoadTemplates(frmLoading);
					if (DialogResult == DialogResult.Abort)
						return;
					frmLoading.SetInformation(Resources.stringLoadingImages, -1);
					LoadImages(frmLoading);
					if (DialogResult == DialogResult.Abort)
						return;
					frmLoading.SetInformation(Resources.stringLoadingFonts, -1);
					LoadFonts(frmLoading);
					if (DialogResult == DialogResult.Abort)
						return;
				}
				catch
				{
					// An exception from any loader aborts the form the same way a loader-set Abort
					// does; the outer catch then logs and shows the cause and closes the form.
					DialogResult = DialogResult.Abort;
					throw;
				}
				if (DialogResult == DialogResult.Abort)
					return;
				// These collections are filled by the loaders above and reach the UI only after
				// all of them have finished.
				lstFonts.Items.AddRange(_fonts.ToArray());
				tblStepImageLeft.Controls.AddRange(_imageSectionButtons.ToArray());
				tblStepSubstrateLeft.Controls.AddRange(_substrateSectionButtons.ToArray());
				tblSubstrates.Controls.AddRange(_substrateButtons.ToArray());
				tblStepSizeLeft.Controls.AddRange(_sizeSectionButtons.ToArray());
				frmLoading.Hide();
				frmLoading.Dispose();
				// Docking is set after loading, once the panels are ready for SetupStep to show.
				pnlStepSizeRight.Dock = pnlStepOrientationRight.Dock = pnlStepBorderRight.Dock = pnlStepTemplateRight.Dock = pnlStepImageRight.Dock = pnlStepElementRight.Dock = pnlStepPrintRight.Dock = tblStepSizeLeft.Dock = tblStepBorderLeft.Dock = tblStepTemplateLeft.Dock = tblStepImageLeft.Dock = tblStepElementLeft.Dock = tblStepPrintLeft.Dock = DockStyle.Fill;
				// The first call runs while the form is still hidden; the second runs after the
				// form is shown and maximised.
				SetupStep(Library.Steps.Welcome);
				pnlWelcome.Visible = false;
				Visible = true;
				// Maximised once shown: Mono does not show again a window hidden while maximised.
				WindowState = FormWindowState.Maximized;
				Refresh();
				SetupStep(Library.Steps.Welcome);
				GC.Collect();
				// StandardPrintController prints without showing its own progress dialog; the
				// _frmPrinting status window is used during printing instead.
				printDoc.PrintController = new System.Drawing.Printing.StandardPrintController();
			}
			catch (Exception ex)
			{
				frmLoading.Hide();
				Log.RecordToLog("MainForm: Load", "Unable to load", ex);
				MessageBox.Show(Resources.stringUnableToLoad + ex.Message);
				Close();
			}
			finally
			{
				if (frmLoading != null)
					frmLoading.Dispose();
			}
		}

		/// <summary>
		/// Resets the wizard for a new sign. Every template button's Tag must hold a Template,
		/// because its entered element values are cleared. A new job is started and the user is
		/// sent to the Substrate step.
		/// </summary>
		private void btnNewSign_Click(object sender, EventArgs e)
		{
			PlayClick();
			_orientationSelected = false;
			_activeElement = _activeImage = null;
			foreach (KryptonCheckButton btn in _templateButtons)
			{
				Template t = btn.Tag as Template;
				t.ClearElementValues();
			}
			_currentJob = new LabelPrint.Library.Job();
			_currentJob.StartJob(null);
			txtCopies.Value = 1;
			SetupStep(Library.Steps.Substrate);
		}

		/// <summary>
		/// Reads the audit folder under
		/// CommonApplicationData\&lt;stringLicenseCo&gt;\&lt;stringApplicationTitle&gt;\audit. The
		/// files are uploaded only when AuditToWebServer parses as true; a missing or unparseable
		/// value counts as false. The files are deleted whether or not the upload worked, and even
		/// when no FTP server is set. If the folder is missing, GetFiles throws, the outer catch
		/// ends the method quietly, and thrAudit is still cleared.
		/// </summary>
		private void ProcessAuditFiles()
		{
			try
			{
				string[] audits = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Resources.stringLicenseCo, Resources.stringApplicationTitle, "audit"));

				bool sendToServer = false;
				if (!Boolean.TryParse(ConfigurationManager.AppSettings["AuditToWebServer"], out sendToServer))
					sendToServer = false;
				if (sendToServer)
				{
					if (!string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["ftpServer"]))
					{
						foreach (string f in audits)
						{
							FTPfile(f);
						}
					}
					else
						KryptonMessageBox.Show(Resources.stringNoServer, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				foreach (string f in audits)
				{
					try
					{
						File.Delete(f);
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			thrAudit = null;
		}

		private void FTPfile(string strFilePath)
		{
			FtpWebRequest ftpRequest = null;
			StreamReader reader = null;
			Stream ftpStream = null;
			try
			{
				/* Create an FTP Request */
				ftpRequest = (FtpWebRequest)WebRequest.Create("ftp://" + ConfigurationManager.AppSettings["ftpServer"] + "/" + ConfigurationManager.AppSettings["ftpFolder"] + "/" + Path.GetFileName(strFilePath));
				/* Log in to the FTP Server with the User Name and Password Provided */
				ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
				ftpRequest.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["ftpUser"], ConfigurationManager.AppSettings["ftpPass"]);
				/* Read the File for upload */
				reader = new StreamReader(strFilePath);
				byte[] fileContents = Encoding.UTF8.GetBytes(reader.ReadToEnd());
				reader.Close();
				ftpRequest.ContentLength = fileContents.Length;
				/* Notify FTP Server that upload is commencing */
				ftpStream = ftpRequest.GetRequestStream();
				ftpStream.Write(fileContents, 0, fileContents.Length);
				ftpStream.Close();
				/* Get the FTP Server's Response Stream */
				FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
				ftpResponse.Close();
			}
			catch (WebException)
			{
			}
			catch
			{
				KryptonMessageBox.Show(Resources.stringUnableToFTPAudit, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (reader != null)
					reader.Close();
				if (ftpStream != null)
					ftpStream.Close();
			}
		}
		private void frmMain_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each case refuses to advance until the current step's choice is set on _currentJob. No
		/// case handles Print, so Next does nothing on the last step.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			PlayClick();
			switch (_currentStep)
			{
				case Library.Steps.Substrate:
					if (_currentJob.Substrate == null)
					{
						KryptonMessageBox.Show(Resources.stringSelectSubstrateFirst, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					SetupStep(Library.Steps.Size);
					break;
				case Library.Steps.Size:
					if (_currentJob.Size == null)
					{
						KryptonMessageBox.Show(Resources.stringSelectSizeFirst, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// Square sizes get Orientation.Square and go straight to Border, skipping the
					// Orientation step.
					bool isSquare = _currentJob.Size.Width == _currentJob.Size.Height;
					if (isSquare)
						_currentJob.Orientation = LabelPrint.Library.Orientation.Square;
					int landscapeOffset = -1, portraitOffset = -1;
					// The scan only runs for non-square sizes and finds the first template of each
					// orientation whose size matches exactly. landscapeOffset records the first
					// Landscape template and portraitOffset the first Portrait one.
					for (int i = 0; i < _templateButtons.Count && !isSquare; i++)
					{
						Template t = _templateButtons[i].Tag as Template;
						if (t.TemplateSize.Width == _currentJob.Size.Width && t.TemplateSize.Height == _currentJob.Size.Height)
						{
							if (t.Orientation == LabelPrint.Library.Orientation.Landscape && landscapeOffset < 0)
								landscapeOffset = i;
							if (t.Orientation == LabelPrint.Library.Orientation.Portrait && portraitOffset < 0)
								portraitOffset = i;
						}
					}
					// When only one orientation has a matching template, that orientation is taken
					// for the user and the Orientation step is skipped. For example, a 100x50 size
					// with only a Landscape template at index 2 gives landscapeOffset 2 and
					// portraitOffset -1, so the orientation is Landscape and the next step is
					// Border. When neither orientation matches, the user stays on Size.
					if (!isSquare)
					{
						if (portraitOffset < 0 || landscapeOffset < 0)
						{
							if (portraitOffset < 0 && landscapeOffset < 0)
							{
								KryptonMessageBox.Show(Resources.stringUnableToFindTemplates, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}
							isSquare = true;
							// Clearing this flag makes Previous on the Border step go back to
							// Size, not to the skipped Orientation step.
							_orientationSelected = false;
							_currentJob.Orientation = landscapeOffset >= 0 ? ((Template)_templateButtons[landscapeOffset].Tag).Orientation : ((Template)_templateButtons[portraitOffset].Tag).Orientation;
						}
					}
					// When both orientations exist, Orientation is left unset here and is chosen
					// later by the portrait or landscape button.
					SetupStep(isSquare ? Library.Steps.Border : Library.Steps.Orientation);
					break;
				case Library.Steps.Orientation:
					if (!_orientationSelected)
					{
						KryptonMessageBox.Show(Resources.stringSelectOrientationFirst, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					SetupStep(Library.Steps.Border);
					break;
				case Library.Steps.Border:
					if (_currentJob.Border == null)
					{
						KryptonMessageBox.Show(Resources.stringSelectBorderFirst, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					SetupStep(Library.Steps.Template);
					break;
				case Library.Steps.Template:
					if (_currentJob.Template == null)
					{
						KryptonMessageBox.Show(Resources.stringSelectTemplateFirst, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// A non-null result is the image element to edit; it becomes _activeImage, and
					// the Image step opens before Element.
					Template.ElementInformation info = _currentJob.Template.ContainsImages;
					if (info != null)
					{
						_activeImage = info;
						SetupStep(Library.Steps.Image);
					}
					else
						SetupStep(LabelPrint.Library.Steps.Element);
					break;
				case Library.Steps.Image:
					SetupStep(LabelPrint.Library.Steps.Element);
					break;
				case Library.Steps.Element:
					SetupStep(Library.Steps.Print);
					break;
			}
		}

		/// <summary>
		/// Only a press that leaves the button checked counts. Both buttons are unchecked again,
		/// and btnNext_Click then finds _orientationSelected true and moves from Orientation to
		/// Border, playing the click sound a second time.
		/// </summary>
		private void btnPortrait_Click(object sender, EventArgs e)
		{
			if (btnPortrait.Checked)
			{
				_orientationSelected = true;
				PlayClick();
				btnLandscape.Checked = btnPortrait.Checked = false;
				_currentJob.Orientation = LabelPrint.Library.Orientation.Portrait;
				btnNext_Click(sender, e);
			}
		}

		/// <summary>
		/// Mirrors btnPortrait_Click with Landscape.
		/// </summary>
		private void btnLandscape_Click(object sender, EventArgs e)
		{
			if (btnLandscape.Checked)
			{
				_orientationSelected = true;
				PlayClick();
				btnLandscape.Checked = btnPortrait.Checked = false;
				_currentJob.Orientation = LabelPrint.Library.Orientation.Landscape;
				btnNext_Click(sender, e);
			}
		}

		private void btnNext_MouseLeave(object sender, EventArgs e)
		{
			btnNext.Image = Resources.bitmapNextButton;
		}

		private void btnPrevious_MouseLeave(object sender, EventArgs e)
		{
			btnPrevious.Image = Resources.bitmapPreviousButton;
		}

		private void btnPrevious_MouseEnter(object sender, EventArgs e)
		{
			btnPrevious.Image = Resources.bitmapPreviousHoverButton;
		}

		private void btnNext_MouseEnter(object sender, EventArgs e)
		{
			btnNext.Image = Resources.bitmapNextHoverButton;
		}

		/// <summary>
		/// Walks back along the same path Next takes forward. Element returns to Image only when
		/// the template has images. Border returns to Orientation only for a non-square size whose
		/// orientation the user picked, which matches the case where Next showed that step.
		/// </summary>
		private void btnPrevious_Click(object sender, EventArgs e)
		{
			PlayClick();
			if (_currentStep == Library.Steps.Print)
				SetupStep(Library.Steps.Element);
			else if (_currentStep == Library.Steps.Element)
			{
				if (_currentJob.Template.ContainsImages != null)
					SetupStep(Library.Steps.Image);
				else
					SetupStep(Library.Steps.Template);
			}
			else if (_currentStep == Library.Steps.Image)
				SetupStep(Library.Steps.Template);
			else if (_currentStep == Library.Steps.Template)
				SetupStep(Library.Steps.Border);
			else if (_currentStep == Library.Steps.Border)
			{
				if (_currentJob.Size.Width != _currentJob.Size.Height && _orientationSelected)
					SetupStep(Library.Steps.Orientation);
				else
					SetupStep(Library.Steps.Size);
			}
			else if (_currentStep == Library.Steps.Orientation)
				SetupStep(Library.Steps.Size);
			else if (_currentStep == Library.Steps.Size)
				SetupStep(Library.Steps.Substrate);
		}

		/// <summary>
		/// When ProcessTextChangeEvents is false, the handler does nothing, so code can fill the
		/// text box without editing the element.
		/// </summary>
		private void txtElementText_TextChanged(object sender, EventArgs e)
		{
			if (!ProcessTextChangeEvents)
				return;
			PlayClick();
			_activeElement.Value = txtElementText.Text;
			_currentJob.UpdateAudit();
			// Stop then Start restarts the timer's interval from this keystroke, whereas the font
			// and style handlers below redraw the preview at once.
			tmrPreview.Stop();
			tmrPreview.Start();
			// Every control in tblStepElementLeft is cast to ElementChooser; only the selected
			// chooser gets the new text.
			foreach (ElementChooser ch in tblStepElementLeft.Controls)
				if (ch.Selected)
					ch.Text = txtElementText.Text;
		}

		private void btnNewSign_MouseEnter(object sender, EventArgs e)
		{
			btnNewSign.ForeColor = Constants.LightBackground;
		}

		private void btnNewSign_MouseLeave(object sender, EventArgs e)
		{
			btnNewSign.ForeColor = Color.White;
		}

		private void btnLoadSign_MouseEnter(object sender, EventArgs e)
		{
			btnLoadSign.ForeColor = Constants.LightBackground;
		}

		private void btnLoadSign_MouseLeave(object sender, EventArgs e)
		{
			btnLoadSign.ForeColor = Color.White;
		}

		private void btnNewHealthSafety_MouseLeave(object sender, EventArgs e)
		{
			btnNewHealthSafety.ForeColor = Color.White;
		}

		private void btnNewHealthSafety_MouseEnter(object sender, EventArgs e)
		{
			btnNewHealthSafety.ForeColor = Constants.LightBackground;
		}

		/// <summary>
		/// Sets the font name of the active element and redraws the preview at once; _activeElement
		/// must be set whenever events are being processed.
		/// </summary>
		private void lstFonts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!ProcessTextChangeEvents)
				return;
			PlayClick();
			_activeElement.CurrentFont.Name = lstFonts.Text;
			GeneratePreviewImage();
		}

		/// <summary>
		/// The bold, italic and underline handlers copy the button's checked state into the active
		/// font, redraw the preview, and give focus back to the text box so typing can go on.
		/// </summary>
		private void btnBold_Click(object sender, EventArgs e)
		{
			if (!ProcessTextChangeEvents)
				return;
			PlayClick();
			_activeElement.CurrentFont.Bold = btnBold.Checked;
			GeneratePreviewImage();
			txtElementText.Focus();
		}

		private void btnItalic_Click(object sender, EventArgs e)
		{
			if (!ProcessTextChangeEvents)
				return;
			PlayClick();
			_activeElement.CurrentFont.Italic = btnItalic.Checked;
			GeneratePreviewImage();
			txtElementText.Focus();
		}

		private void btnUnderline_Click(object sender, EventArgs e)
		{
			if (!ProcessTextChangeEvents)
				return;
			PlayClick();
			_activeElement.CurrentFont.Underline = btnUnderline.Checked;
			GeneratePreviewImage();
			txtElementText.Focus();
		}

		/// <summary>
		/// Only a form placed at a negative X or Y, such as a maximised window, is adjusted, by
		/// subtracting its Location. For example, screen point (100,200) with Location (-8,-8)
		/// gives (108,208); otherwise the point comes back unchanged.
		/// </summary>
		private Point ScreenAdjust(Point ctrlPoint)
		{
			if (Location.X < 0 || Location.Y < 0)
				return new Point(ctrlPoint.X - Location.X, ctrlPoint.Y - Location.Y);
			else
				return ctrlPoint;
		}
		/// <summary>
		/// Only one colour plate can be open: while _textColourChooser is non-null, further clicks
		/// return at once. btnColourDropdown.Tag must hold a Color, which becomes the starting
		/// selection.
		/// </summary>
		private void btnColourDropdown_Click(object sender, EventArgs e)
		{
			if (!ProcessTextChangeEvents)
				return;
			if (_textColourChooser != null)
				return;
			PlayClick();
			_textColourChooser = new LabelPrint.Library.Office2007ColorPlate();
			// The plate sits 2 pixels below the dropdown button, converted through ScreenAdjust
			// into form coordinates.
			_textColourChooser.Location = ScreenAdjust(grpText.PointToScreen(new Point(btnColourDropdown.Left, btnColourDropdown.Bottom + 2)));
			_textColourChooser.Name = "_TextColourChoice";
			_textColourChooser.SelectedColor = (Color)btnColourDropdown.Tag;
			_textColourChooser.TabIndex = 19;
			_textColourChooser.SelectedColorChanged += new EventHandler(plate_SelectedColorChanged);
			_textColourChooser.ColorPaletteSelected += new LabelPrint.Library.Office2007ColorPlate.ColorPaletteSelectedHandler(plate_ColorPaletteSelected);
			_textColourChooser.Visible = true;
			Controls.Add(_textColourChooser);
			_textColourChooser.BringToFront();
			_textColourChooser.Focus();
			// A plate that would extend past the client area moves up by the overflow. For
			// example, Bottom 820 with a height of 768 moves it up by 52.
			if (_textColourChooser.Bottom > ClientSize.Height)
				_textColourChooser.Top -= _textColourChooser.Bottom - ClientSize.Height;
			_textColourChooser.LostFocus += new EventHandler(plate_LostFocus);
		}

		/// <summary>
		/// Entering the colour text box opens the same plate as clicking the dropdown.
		/// </summary>
		private void txtColour_Enter(object sender, EventArgs e)
		{
			btnColourDropdown_Click(sender, e);
		}

		/// <summary>
		/// With the panel chooser hidden, no panel choice is needed, so the result is true.
		/// Otherwise each child's first control is taken as its CheckBox, and any checked one gives
		/// true; a visible but empty container gives false.
		/// </summary>
		private bool PanelSelected()
		{
			if (!pnlPrinterPanels.Visible)
				return true;
			foreach (Control c in pnlPrinterPanels.Controls)
			{
				CheckBox chk = c.Controls[0] as CheckBox;
				if (chk.Checked)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Looks for the CheckBox named check_&lt;x&gt;_&lt;y&gt;; for example, x=1, y=2 gives
		/// "check_1_2". That box's state is returned, and no match gives false.
		/// </summary>
		private bool PanelSelected(int x, int y)
		{
			if (!pnlPrinterPanels.Visible)
				return true;
			foreach (Control c in pnlPrinterPanels.Controls)
			{
				CheckBox chk = c.Controls[0] as CheckBox;
				if (chk.Name == string.Format("check_{0}_{1}", x, y))
				{
					return chk.Checked;
				}
			}
			return false;
		}
		/// <summary>
		/// Acts only when the button becomes checked. The early exits, invalid settings and
		/// exceptions all uncheck it and re-enable it.
		/// </summary>
		private void btnPrint_CheckedChanged(object sender, EventArgs e)
		{
			if (btnPrint.Checked)
			{
				if (Program.NoPrinter)
				{
					KryptonMessageBox.Show(Resources.stringStartedNoPrinter, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					btnPrint.Checked = false;
					return;
				}
				if (!PanelSelected())
				{
					KryptonMessageBox.Show(Resources.stringPanels, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					btnPrint.Checked = false;
					return;
				}
				// Any earlier print image is disposed and cleared before a new print starts.
				if (_printImage != null)
					_printImage.Dispose();
				_printImage = null;
				try
				{
					PlayClick();
					Cursor = Cursors.WaitCursor;
					_frmPrinting = new Status();
					_frmPrinting.Show();
					_frmPrinting.SetInformation(Resources.stringPrinting, -1);
					btnPrint.Enabled = false;
					Refresh();
					SavePrintAdjustments();
					if (!string.IsNullOrWhiteSpace(LabelPrint.Library.Configuration.DefaultPrinter))
						printDoc.PrinterSettings.PrinterName = LabelPrint.Library.Configuration.DefaultPrinter;
					// A4 is set only when the size has no page name and either page dimension is
					// zero.
					if (string.IsNullOrWhiteSpace(_currentJob.Size.PageName))
					{
						if (_currentJob.Size.PageWidth == 0 || _currentJob.Size.PageHeight == 0)
						_currentJob.Size.PageName = "A4";
					}
					if (printDoc.PrinterSettings.CanDuplex)
						printDoc.PrinterSettings.Duplex = Duplex.Simplex;
					printDoc.DocumentName = string.Format("Sign: {0}x{1}", _currentJob.Size.Width, _currentJob.Size.Height);
					DistanceD pw = new DistanceD(_currentJob.Size.PageWidth, Unit.Millimeters), ph = new DistanceD(_currentJob.Size.PageHeight, Unit.Millimeters);
					printDoc.DefaultPageSettings.PaperSource = _currentJob.Size.PrinterSource;
					printDoc.DefaultPageSettings.PaperSize = _currentJob.Size.PaperSize;
					bool found = false;
					int highOffset = -1, customOffset = -1;
					int maxCustomX = 0;
					// found is never set, so every resolution is scanned. highOffset ends as the
					// last High entry. customOffset ends as the Custom entry with the largest X, and
					// the last of any ties.
					for (int i = 0; i < printDoc.PrinterSettings.PrinterResolutions.Count && !found; i++)
						if (printDoc.PrinterSettings.PrinterResolutions[i].Kind == PrinterResolutionKind.High)
							highOffset = i;
						else if (printDoc.PrinterSettings.PrinterResolutions[i].Kind == PrinterResolutionKind.Custom)
						{
							if (printDoc.PrinterSettings.PrinterResolutions[i].X >= maxCustomX)
							{
								maxCustomX = printDoc.PrinterSettings.PrinterResolutions[i].X;
								customOffset = i;
							}
						}
					try
					{
						// A custom resolution of at least 1200 on the X axis is used directly.
						// Otherwise 2400x2400 High is requested. For example, custom resolutions
						// of 600 and 1200 select the 1200 entry, while only 600 requests 2400.
						if (maxCustomX >= 1200)
							printDoc.DefaultPageSettings.PrinterResolution = printDoc.PrinterSettings.PrinterResolutions[customOffset];
						else
						{
							System.Drawing.Printing.PrinterResolution toUse = new PrinterResolution();
							toUse.X = 2400;
							toUse.Y = 2400;
							toUse.Kind = PrinterResolutionKind.High;
							printDoc.PrinterSettings.DefaultPageSettings.PrinterResolution = printDoc.DefaultPageSettings.PrinterResolution = toUse;
						}
					}
					catch
					{
						// The fallback takes the largest custom entry, or else the last High
						// entry. If neither exists, the index is -1, and the outer catch reports
						// the exception.
						printDoc.PrinterSettings.DefaultPageSettings.PrinterResolution = printDoc.DefaultPageSettings.PrinterResolution = printDoc.PrinterSettings.PrinterResolutions[customOffset >= 0 ? customOffset : highOffset];
					}
					// The margins are set to the printer's hard margins, left and right from X and
					// top and bottom from Y, truncated to whole hundredths of an inch.
					printDoc.DefaultPageSettings.Margins = new Margins((int)printDoc.DefaultPageSettings.HardMarginX, (int)printDoc.DefaultPageSettings.HardMarginX, (int)printDoc.DefaultPageSettings.HardMarginY, (int)printDoc.DefaultPageSettings.HardMarginY);
					// Invalid settings undo the printing UI state and return without printing.
					if (!printDoc.PrinterSettings.IsValid)
					{
						KryptonMessageBox.Show(Resources.stringInvalidPrinterSettings, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (_frmPrinting != null)
						{
							_frmPrinting.Hide();
							_frmPrinting.Dispose();
							_frmPrinting = null;
						}
						btnPrint.Enabled = true;
						Cursor = Cursors.Default;
						btnPrint.Checked = false;
						btnPrint.Focus();
						return;
					}
					// The copy count from txtCopies is cast to short for PrinterSettings.Copies.
					printDoc.PrinterSettings.Copies = (short)txtCopies.Value;
					printDoc.Print();
					// The job is marked as printed only after Print returns without throwing.
					_currentJob.PrintJob();
				}
				catch (Exception ex)
				{
					if (_frmPrinting != null)
					{
						_frmPrinting.Hide();
						_frmPrinting.Dispose();
						_frmPrinting = null;
					}
					KryptonMessageBox.Show(Resources.stringUnableToPrint + ex.Message, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					btnPrint.Enabled = true;
					Cursor = Cursors.Default;
					btnPrint.Checked = false;
				}
			}
		}
	}
}
