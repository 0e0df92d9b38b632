/*
 * Skins a wizard-style main window with bitmaps and strings from Resources, decides whether the
 * health-and-safety entry is offered, and centres the welcome and background panels. SetupStep
 * moves the window between the start page and eight steps. It puts the indicator of the step being
 * left back to its plain bitmap, hides and docks every step panel, and shows only the panels of
 * the requested step. It then runs that step's setup routines, lays out the stage header with its
 * small arrows, and restarts the scroll timer. _currentStep is read at the start of SetupStep and
 * written at its end, so it must hold a valid step before the first call.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;

namespace Aldevia.LabelPrint
{
	public partial class frmMain : Form
	{

		#region Page Events

		/// <summary>
		/// Builds the designer controls, then assigns every image and caption in code from
		/// Resources before any step is drawn.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
			// SetupStep reads _currentStep to reset the old step's indicator; Start falls to the
			// default branch there, so the first call resets nothing.
			_currentStep = Steps.Start;
			pnlWelcome.BackgroundImage = Resources.bitmapBoxBackground;
			imgLogo.Image = Resources.bitmapLogo;
			imgMiddleBottom.BackgroundImage = Resources.bitmapCentrePanelBottom;
			imgMiddleTop.BackgroundImage = Resources.bitmapCentrePanelTop;
			imgLoadPrinter.Image = Resources.bitmapLoadPrinterTray;
			imgRightBottomRight.BackgroundImage = Resources.bitmapPreviewPaneBottomCorner;
			imgRightCentre.BackgroundImage = Resources.bitmapPreviewPaneRight;
			imgRightTop.BackgroundImage = Resources.bitmapPreviewPaneTop;
			imgRightTopRight.BackgroundImage = Resources.bitmapPreviewPaneTopCorner;
			imgStep1.Image = Resources.bitmapStep1;
			imgStep2.Image = Resources.bitmapStep2;
			imgStep3.Image = Resources.bitmapStep3;
			imgStep4.Image = Resources.bitmapStep4;
			imgStep5.Image = Resources.bitmapStep5;
			imgStep6.Image = Resources.bitmapStep6;
			imgStep7.Image = Resources.bitmapStep7;
			imgStep8.Image = Resources.bitmapStep8;
			pnlHeader.BackgroundImage = Resources.bitmapTopBarTile;
			pnlMiddleBack.BackgroundImage = Resources.bitmapCentrePanelMiddle;
			pnlLeftBackground.BackgroundImage = Resources.bitmapLeftPanelCentre;
			pnlLeftBottom.BackgroundImage = Resources.bitmapLeftPanelBottom;
			pnlLeftTop.BackgroundImage = Resources.bitmapLeftPanelTop;
			// The chained assignment gives both the element panel and the form the same grey tile.
			pnlStepElementRight.BackgroundImage = this.BackgroundImage = Resources.bitmapGreyNoiseTile;
			btnSettings.Image = Resources.bitmapSettingButton;
			btnExit.Image = Resources.bitmapCloseButton;
			btnMinimise.Image = Resources.bitmapMinimise;
			btnFontMinus.Image = Resources.bitmapMinusButton;
			btnFontPlus.Image = Resources.bitmapPlusButton;
			btnPrint.Values.Image =
				btnElementsComplete.Values.Image = Resources.bitmapAccept;
			btnAddImage.BackgroundImage = Resources.bitmapAddImageButton;
			btnAddText.BackgroundImage = Resources.bitmapAddTextButton;
			btnAddBorder.BackgroundImage = Resources.bitmapAddBorderButton;
			btnBold.Values.Image = Resources.bitmapBold;
			// The three welcome buttons share one background bitmap; their captions are set just
			// below.
			btnLoadSign.Image = btnNewHealthSafety.Image = btnNewSign.Image = Resources.bitmapButtonBackground;
			btnColourDropdown.Values.Image = Resources.bitmapColour;
			// One bitmap serves both the alignment button's back image and the matching move
			// button, and the left, right and up pairs below follow the same pattern.
			btnAlignmentDown.StateCommon.Back.Image = btnMoveDown.Values.Image = Resources.bitmapDownButton;
			btnSignBackground.Values.Image = Resources.bitmapElementColour;
			btnElementBackground.Values.Image = Resources.bitmapElementColour;
			btnItalic.Values.Image = Resources.bitmapItalic;
			btnLandscape.Values.Image = Resources.bitmapLandscape;
			btnLayerUp.Values.Image = Resources.bitmapLayerDown;
			btnLayerDown.Values.Image = Resources.bitmapLayerUp;
			btnAlignmentLeft.StateCommon.Back.Image = btnMoveLeft.Values.Image = Resources.bitmapLeftButton;
			btnOpacity.Values.Image = Resources.bitmapOpacity;
			btnNext.Image = Resources.bitmapNextButton;
			btnImportGraphic.BackgroundImage = Resources.bitmapOpenImageButton;
			btnPortrait.Values.Image = Resources.bitmapPortrait;
			btnPrevious.Image = Resources.bitmapPreviousButton;
			btnRemoveElement.BackgroundImage = Resources.bitmapRemoveTextButton;
			btnAlignmentRight.StateCommon.Back.Image = btnMoveRight.Values.Image = Resources.bitmapRightButton;
			btnTextRotation.Values.Image = Resources.bitmapRotate90;
			btnTextAlign.Values.Image = Resources.bitmapCC;
			btnScrollDown.Image = Resources.bitmapScrollDownButton;
			btnScrollUp.Image = Resources.bitmapScrollUpButton;
			btnSaveJob.BackgroundImage = Resources.bitmapSaveButton;
			btnDecreaseVertical.Values.Image = Resources.bitmapSizeMinusVertical;
			btnDecreaseHorizontal.Values.Image = Resources.bitmapSizeMinusHorizontal;
			btnIncreaseHorizontal.Values.Image = Resources.bitmapSizePlusHorizontal;
			btnIncreaseVertical.Values.Image = Resources.bitmapSizePlusVertical;
			btnUnderline.Values.Image = Resources.bitmapUnderline;
			btnAlignmentUp.StateCommon.Back.Image = btnMoveUp.Values.Image = Resources.bitmapUpButton;
			btnRounding.Values.Image = Resources.bitmapRadiusButton;
			btnSC.Values.Image = Resources.bitmapSCButton;
			btnGrid.Values.Image = Resources.bitmapGrid;

			btnNewSign.Text = Resources.stringCreateNewSign;
			btnLoadSign.Text = Resources.stringLoadSign;
			btnNewHealthSafety.Text = Resources.stringCreateNewHealthAndSafety;

			// Adjust main buttons related to Health and Safety availability
			bool HealthSafety = false;
			// Any exception from the library lookup counts as no health-and-safety library, so the
			// window still opens.
			try
			{
				HealthSafety = Updates.GetLibraryHealthAndSafety().Length > 0;
			}
			catch
			{
				HealthSafety = false;
			}

			// With the third button hidden, the two remaining buttons each move 15 pixels toward
			// the gap it leaves.
			if (!HealthSafety)
			{
				btnNewSign.Top += 15;
				btnLoadSign.Top -= 15;
				btnNewHealthSafety.Visible = false;
			}
			else
			{
				btnNewHealthSafety.Visible = true;
			}

			grpBackground.Text = Resources.stringBackground;
			grpMove.Text = Resources.stringElement;
			lblBorderOffset.Text = Resources.stringBorderOffsetMM;
			btnElementsComplete.Text = Resources.stringComplete;
			this.Text = Resources.stringApplicationTitle;
			grpPrintAdjust.Text = Resources.stringPrintAdjustment;
			chkReversePrint.Text = Resources.stringReversePrint;
			btnPrint.Text = Resources.stringPrint;
			btnClearJob.Image = Resources.bitmapClearButton;
			lblCopies.Text = Resources.stringCopies;
			imgNextStepSmall.Image = Resources.bitmapRightButton;
			// Centres the arrow vertically in the header panel; a 40-pixel panel and a 16-pixel
			// image give a top of 12.
			imgNextStepSmall.Top = (pnlPageReference.Height - imgNextStepSmall.Height) / 2;
			imgPreviousStepSmall.Image = Resources.bitmapLeftButton;
			imgPreviousStepSmall.Top = (pnlPageReference.Height - imgPreviousStepSmall.Height) / 2;
			this.BackgroundImage = Resources.bitmapGreyNoiseTile;

			// Both panels are reparented and centred once here; SetupStep only toggles their
			// visibility afterwards.
			MoveControlToParent(pnlWelcome, this, true);
			MoveControlToParent(grpBackground, pnlMiddleBack, true);
		}

		/// <summary>
		/// Adds the control to the parent's Controls collection, then centres it in the parent's
		/// client area. With an 800x600 client and a 400x300 control the bounds become (200, 150,
		/// 400, 300); a control larger than its parent gets negative offsets.
		/// </summary>
		private void MoveControlToParent(Control control, Control parent, bool centre)
		{
			parent.Controls.Add(control);

			// Returns without positioning if adding left the control without a parent.
			if (control.Parent == null)
			{
				return;
			}
			else
			{
				control.SetBounds((control.Parent.ClientSize.Width - control.Width) / 2, (control.Parent.ClientSize.Height - control.Height) / 2, control.Width, control.Height);
			}
		}

		/// <summary>
		/// Rebuilds the whole window for the requested step, or the welcome page for Steps.Start,
		/// and records it as the current step.
		/// </summary>
		private void SetupStep(Steps DrawStep)
		{
			try
			{
				// The wait cursor and the Scrolling flag are both reset in the finally block, even
				// if a step's setup throws.
				this.Cursor = Cursors.WaitCursor;
				Scrolling = true;

				// _currentStep still holds the step being left, so its indicator goes back to the
				// plain bitmap; the new step's highlighted bitmap is set in the second switch.
				switch (_currentStep)
				{
					case Steps.Step1: imgStep1.Image = Resources.bitmapStep1; break;
					case Steps.Step2: imgStep2.Image = Resources.bitmapStep2; break;
					case Steps.Step3: imgStep3.Image = Resources.bitmapStep3; break;
					case Steps.Step4: imgStep4.Image = Resources.bitmapStep4; break;
					case Steps.Step5: imgStep5.Image = Resources.bitmapStep5; break;
					case Steps.Step6: imgStep6.Image = Resources.bitmapStep6; break;
					case Steps.Step7: imgStep7.Image = Resources.bitmapStep7; break;
					case Steps.Step8: imgStep8.Image = Resources.bitmapStep8; break;
					default: break;
				}

				// Hides every step panel and group, so each case below only has to turn on its own
				// controls.
				pnlStepSubstrateRight.Visible = pnlStepSizeRight.Visible = pnlStepOrientationRight.Visible = pnlStepBorderRight.Visible = pnlStepTemplateRight.Visible = pnlStepImageRight.Visible = pnlStepElementRight.Visible = pnlStepPrintRight.Visible = tblStepSubstrateLeft.Visible = tblStepSizeLeft.Visible = tblStepBorderLeft.Visible = tblStepTemplateLeft.Visible = tblStepImageLeft.Visible = tblStepElementLeft.Visible = tblStepPrintLeft.Visible = pnlMiddleContainer.Visible = grpPanels.Visible = grpMove.Visible = grpText.Visible = btnElementsComplete.Visible = grpElements.Visible = grpBackground.Visible = treeFilesystem.Visible = btnScrollDown.Visible = btnScrollUp.Visible = false;

				// Fill docking lets whichever panel a step shows take up its whole container.
				pnlStepSubstrateRight.Dock =
				pnlStepSizeRight.Dock =
				pnlStepOrientationRight.Dock =
				pnlStepBorderRight.Dock =
				pnlStepTemplateRight.Dock =
				pnlStepElementRight.Dock =
				pnlStepPrintRight.Dock =
				tblStepSubstrateLeft.Dock =
				tblStepSizeLeft.Dock =
				tblStepBorderLeft.Dock =
				tblStepTemplateLeft.Dock =
				tblStepImageLeft.Dock =
				tblStepElementLeft.Dock =
				tblStepPrintLeft.Dock = DockStyle.Fill;

				// The header and its arrows stay hidden until they are laid out after the switch.
				imgNextStepSmall.Visible = lblStageHeader.Visible = imgPreviousStepSmall.Visible = false;
				imgPreview.Visible = false;
				btnImportGraphic.Visible = DrawStep == Steps.Step6;
				pnlWelcome.Visible = DrawStep == Steps.Start;
				pnlLeftContainer.Visible = pnlRightContainer.Visible = DrawStep != Steps.Start;
				// The border offset box is reloaded from Configuration.BorderOffset on every step
				// change.
				txtBorder.Value = Configuration.BorderOffset;

				// Repaints with everything hidden before the step's setup routines run.
				this.Refresh();

				// Each case sets this; only Start leaves it false, and that branch hides the step
				// strip and header.
				bool DrawOverlayHeader = false;

				switch (DrawStep)
				{
					case Steps.Start:
						{
							btnPrevious.Enabled = btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = false;

							// Disable Panels
							pnlLeftContainer.Visible = pnlMiddleContainer.Visible = pnlRightContainer.Visible = false;

							// show single panel
							pnlWelcome.Visible = true;

							// The audit thread is created only on the first visit to Start; later
							// visits find the field set and start nothing.
							if (thrAudit == null)
							{
								thrAudit = new Thread(ProcessAuditFiles);
								thrAudit.Priority = ThreadPriority.BelowNormal;
								thrAudit.Start();
							}

							break;
						}
					case Steps.Step1:
						{
							SetupSubstrateSections();
							// Step 1 is the first step, so Previous is disabled.
							btnPrevious.Enabled = false;
							btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = true;
							pnlStepSubstrateRight.Visible = tblStepSubstrateLeft.Visible = true;
							imgStep1.Image = Resources.bitmapStep1On;
							lblStageHeader.Text = Resources.stringStep1Of8;
							break;
						}
					case Steps.Step2:
						{
							btnPrevious.Enabled = btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = true;
							pnlStepSizeRight.Visible = tblStepSizeLeft.Visible = true;
							imgStep2.Image = Resources.bitmapStep2On;
							SetupSizes();
							lblStageHeader.Text = Resources.stringStep2Of8;
							break;
						}
					case Steps.Step3:
						{
							btnPrevious.Enabled = btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = true;
							// Step 3 shows only a right-hand panel, with no left table.
							pnlStepOrientationRight.Visible = true;
							imgStep3.Image = Resources.bitmapStep3On;
							lblStageHeader.Text = Resources.stringStep3Of8;
							break;
						}
					case Steps.Step4:
						{
							SetupBorderSections();
							btnPrevious.Enabled = btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = true;
							pnlStepBorderRight.Visible = tblStepBorderLeft.Visible = true;
							imgStep4.Image = Resources.bitmapStep4On;
							lblStageHeader.Text = Resources.stringStep4Of8;
							break;
						}
					case Steps.Step5:
						SetupTemplateSection();
						btnPrevious.Enabled = btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = true;
						pnlStepTemplateRight.Visible = tblStepTemplateLeft.Visible = true;
						imgStep5.Image = Resources.bitmapStep5On;
						lblStageHeader.Text = Resources.stringStep5Of8;
						break;
					case Steps.Step6:
						btnPrevious.Enabled = btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = true;
						pnlStepImageRight.Visible = tblStepImageLeft.Visible = true;
						imgStep6.Image = Resources.bitmapStep6On;
						lblStageHeader.Text = Resources.stringStep6Of8;
						break;
					case Steps.Step7:
						btnPrevious.Enabled = btnNext.Enabled = btnClearJob.Visible = btnSaveJob.Visible = DrawOverlayHeader = true;
						// The middle container is made visible before SetupElements runs.
						btnElementsComplete.Visible = pnlStepElementRight.Visible = tblStepElementLeft.Visible = pnlMiddleContainer.Visible = true;
						SetupElements();
						grpElements.Visible = true;
						imgStep7.Image = Resources.bitmapStep7On;
						lblStageHeader.Text = Resources.stringStep7Of8;
						this.Refresh();
						// Calls the preview timer's handler directly so the preview is handled at
						// once instead of on the next tick.
						tmrPreview_Tick(null, null);
						break;
					case Steps.Step8:
						btnPrevious.Enabled = btnClearJob.Visible = btnSaveJob.Visible = lblStageHeader.Visible = DrawOverlayHeader = true;
						// Step 8 is the last step, so Next is disabled.
						btnNext.Enabled = false;
						pnlStepPrintRight.Visible = tblStepPrintLeft.Visible = pnlMiddleContainer.Visible = grpPanels.Visible = true;
						// Hidden, the panel group keeps the height of the window's first layout, and once
						// the middle panel has been shown twice (Import at step 6, or step 7 again) that
						// height holds; fitted to the panel, the print adjustment at its foot is in view.
						grpPanels.Height = pnlMiddleBack.ClientSize.Height - grpPanels.Top;
						SetupPrintPage();
						imgStep8.Image = Resources.bitmapStep8On;
						lblStageHeader.Text = Resources.stringStep8Of8;
						// Runs after SetupPrintPage has prepared the print page.
						GenerateProductionImage();
						// move in the reverse page status
						chkReversePrint.Checked = _currentJob.Size.ReversePrint;
						// With more than one label across or down, the information label and the
						// printer panels split the parent's height; a 400-pixel parent gives 200
						// each. With a single label, the information label takes the full height.
						if (_currentJob.Size.LabelsAcross > 1 || _currentJob.Size.LabelsDown > 1)
						{
							pnlPrinterPanels.Visible = true;
							lblPrintInformation.Height = lblPrintInformation.Parent.ClientSize.Height / 2;
							pnlPrinterPanels.Height = lblPrintInformation.Parent.ClientSize.Height / 2;
						}
						else
						{
							pnlPrinterPanels.Visible = false;
							lblPrintInformation.Height = lblPrintInformation.Parent.ClientSize.Height;
						}
						break;
				}

				if (DrawOverlayHeader)
				{
					pnlPageReference.Visible = true;
					// Centres the header label and places each arrow 20 pixels outside it. A
					// 600-wide panel and a 200-wide label put the label at 200, the next arrow at
					// 420, and the previous arrow at 180 minus its own width.
					lblStageHeader.Left = (pnlPageReference.ClientSize.Width - lblStageHeader.Width) / 2;
					imgNextStepSmall.Left = lblStageHeader.Right + 20;
					imgPreviousStepSmall.Left = lblStageHeader.Left - imgPreviousStepSmall.Width - 20;
					// Each arrow is shown only when its matching navigation button is enabled.
					imgNextStepSmall.Visible = btnNext.Enabled;
					imgPreviousStepSmall.Visible = btnPrevious.Enabled;
					lblStageHeader.Visible = true;
					this.Refresh();
					// The step strip is shown only when the window is at least 1024 by 768.
					pnlSteps.Visible = this.Width >= 1024 && this.Height >= 768;
				}
				else
				{

					pnlSteps.Visible = pnlPageReference.Visible = false;
				}

				// Scrolling is cleared before the left scroll area's layout handler runs.
				Scrolling = false;
				pnlLeftScrollArea_Layout(null, null);
				// The scroll timer restarts at its shortest interval with a step of 1.
				tmrScroll.Interval = 1;
				_scrollStep = 1;
				tmrScroll.Start();
				this.Refresh();
				// Set last, so if anything above throws, _currentStep keeps the previous step.
				_currentStep = DrawStep;
			}
			finally
			{
				Scrolling = false;
				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		#region RightPanel Events

		/// <summary>
		/// Starts true.
		/// </summary>
		private bool ProcessTextChangeEvents = true;

		#endregion

		#region MouseMove

		/// <summary>
		/// Starts at (-1, -1) rather than at the origin.
		/// </summary>
		private Point _mouseDownPoint = new Point(-1, -1);

		#endregion

	}
}
