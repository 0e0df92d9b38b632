/*
 * Keeps the state of a label-design job and draws its on-screen preview, and builds a font list
 * whose entries are each drawn in their own typeface. tmrPreview_Tick stops its timer, regenerates
 * the full-size image from _currentJob and _activeElement at the screen DPI, shrinks it to fit
 * pnlStepElementRight and centres it in imgPreview. The form owns both images and releases each
 * old one before keeping its replacement. LoadFonts fills _fonts from the installed families while
 * repainting a Status window. ComboBox_MeasureItem and ComboBox_DrawItem size and paint each
 * lstFonts entry by rebuilding a FontFamily from the name stored in the item's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Aldevia.LabelPrint.Data;
using static Aldevia.LabelPrint.Data.Template;
using Aldevia.LabelPrint.Library;
using Aldevia.LabelPrint.Forms;

namespace Aldevia.LabelPrint
{
    public partial class frmMain : Form
    {
        #region Member Variables

        private Boolean _smallButtons = false;

        /// <summary>
        /// The job that tmrPreview_Tick hands to GenerateMainImage, so any change to it appears in
        /// the preview only after the next tick.
        /// </summary>
        private Job _currentJob;
        private Office2007ColorPlate _textColourChooser, _backgroundChooser;
        private TextRotationChooser _rotationChooser;
        private TextAlignmentChooser _alignmentChooser;
        /// <summary>
        /// Backing field for the Scrolling property, which reads and writes it with no other logic.
        /// </summary>
        private bool _scrollInProgress = false; 
        private Thread thrAudit;

        /// <summary>
        /// Rebuilt from scratch by LoadFonts with one item per installed font family, each item's
        /// Tag holding the family name.
        /// </summary>
        private List<KryptonListItem> _fonts;
        
        private bool _buttonMoving = false;
        private int _scrollStep = 0;
        private MoveTimerAction _moveAction;
        private float _horizontalAdjustment = 1.0f;
        private float _verticalAdjustment = 1.0f;
        private bool _orientationSelected = false;
        private List<CheckBox> _borderSectionButtons, _imageSectionButtons, _sizeSectionButtons, _substrateSectionButtons, _templateSectionButtons;

        private List<KryptonCheckButton> _substrateButtons;
        private List<KryptonCheckButton> _sizeButtons;
        private List<KryptonCheckButton> _borderButtons;
        private List<KryptonCheckButton> _imageButtons;
        private List<KryptonCheckButton> _imageCustomButtons;
        private List<KryptonCheckButton> _templateButtons;

        private Steps _currentStep;
        /// <summary>
        /// Passed to GenerateMainImage on every preview tick, so the current selection is taken
        /// into account each time the image is rebuilt.
        /// </summary>
        private ElementInformation _activeElement = null;
        private ElementInformation _activeImage = null;
        /// <summary>
        /// _mainImage holds the full-size preview from the last tick and is disposed before it is
        /// replaced, so only one full-size copy is kept at a time.
        /// </summary>
        private System.Drawing.Image _mainImage = null, _printImage = null, _productionImage = null;
        private bool _checkChanging = false;
        private Status _frmPrinting;
        private bool _stopTreeSelect = false;
        private bool _mouseDown = false;
        #endregion

        #region Designer Controls
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private Aldevia.LabelPrint.Library.Panel pnlSteps;
        private Aldevia.LabelPrint.Library.Panel pnlStepOrientationRight;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblSizes;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnLandscape;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnPortrait;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblBorders;
        private Aldevia.LabelPrint.Library.Panel pnlWelcome;
        private System.Windows.Forms.Button btnNewSign;
        private System.Windows.Forms.Label lblVersion;
        private Aldevia.LabelPrint.Library.Panel pnlHeader;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.Button btnSaveJob;
        private System.Windows.Forms.Button btnLoadSign;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.PictureBox imgStep1;
        private System.Windows.Forms.PictureBox imgStep2;
        private System.Windows.Forms.PictureBox imgStep3;
        private System.Windows.Forms.PictureBox imgStep4;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.PictureBox imgStep7;
        private System.Windows.Forms.PictureBox imgStep6;
        private System.Windows.Forms.PictureBox imgStep5;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblStepBorderLeft;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblTemplates;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblImages;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblStepImageLeft;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblStepElementLeft;
        /// <summary>
        /// Shows the scaled copy of _mainImage; tmrPreview_Tick resizes and centres it and disposes
        /// its previous image on each successful rebuild.
        /// </summary>
        private System.Windows.Forms.PictureBox imgPreview;
        private System.Windows.Forms.GroupBox grpText;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtElementText;
        private System.Windows.Forms.GroupBox grpMove;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnMoveUp;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox lstFonts;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnMoveRight;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnMoveLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnMoveDown;
        private Aldevia.LabelPrint.Library.Panel pnlStepPrintRight;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette kryptonPalette1;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.Button btnClearJob;
        /// <summary>
        /// Its Tick handler stops the timer before rebuilding, so each Start produces exactly one
        /// preview rebuild.
        /// </summary>
        private System.Windows.Forms.Timer tmrPreview;
        private Aldevia.LabelPrint.Library.Panel pnlLeftContainer;
        private Aldevia.LabelPrint.Library.Panel pnlLeftBackground;
        private Aldevia.LabelPrint.Library.Panel pnlMiddleContainer;
        private Aldevia.LabelPrint.Library.Panel panel22;
        private Aldevia.LabelPrint.Library.Panel pnlMiddleBack;
        private System.Windows.Forms.PictureBox imgMiddleBottom;
        private System.Windows.Forms.PictureBox imgMiddleTop;
        private Aldevia.LabelPrint.Library.Panel pnlRightContainer;
        private Aldevia.LabelPrint.Library.Panel pnlRightBack;
        private System.Windows.Forms.PictureBox imgRightCentre;
        private System.Windows.Forms.PictureBox imgRightBottomRight;
        private System.Windows.Forms.PictureBox imgRightTop;
        private System.Windows.Forms.PictureBox imgRightTopRight;
        private Aldevia.LabelPrint.Library.Panel pnlStepSizeRight;
        private Aldevia.LabelPrint.Library.Panel pnlStepBorderRight;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblStepTemplateLeft;
        private Aldevia.LabelPrint.Library.Panel pnlStepTemplateRight;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblStepSizeLeft;
        private Aldevia.LabelPrint.Library.Panel pnlStepImageRight;
        private System.Windows.Forms.PictureBox imgProduction;
        private Aldevia.LabelPrint.Library.Panel pnlLeftBottom;
        private Aldevia.LabelPrint.Library.Panel pnlLeftTop;
        private Aldevia.LabelPrint.Library.Panel pnlRightBottomCentre;
        private System.Windows.Forms.PictureBox imgStep8;
        private Aldevia.LabelPrint.Library.Panel pnlStepElementRight;
        private Aldevia.LabelPrint.Library.Panel pnlStepSubstrateRight;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblStepSubstrateLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFontSize;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontMinus;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontPlus;
        private System.Windows.Forms.GroupBox grpPanels;
        private System.Windows.Forms.GroupBox grpBackground;
        private Aldevia.LabelPrint.Library.FlowLayoutPanel tblSubstrates;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnDecreaseHorizontal;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnIncreaseHorizontal;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnDecreaseVertical;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnIncreaseVertical;
        private System.Windows.Forms.Button btnExit;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnElementsComplete;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnUnderline;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnItalic;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnBold;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnColourDropdown;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnElementBackground;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnTextRotation;
        private System.Windows.Forms.Button btnImportGraphic;
        private Aldevia.LabelPrint.Library.Panel pnlLeftScrollArea;
        private System.Windows.Forms.Timer tmrScroll;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnLayerDown;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnLayerUp;
        private System.Windows.Forms.TreeView treeFilesystem;
        private System.Windows.Forms.Timer tmrMove;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnOpacity;
        private ComponentFactory.Krypton.Toolkit.KryptonTrackBar trackOpacity;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnSignBackground;
        private Aldevia.LabelPrint.Library.Panel grpElements;
        private System.Windows.Forms.Button btnAddText;
        private System.Windows.Forms.Button btnAddImage;
        private System.Windows.Forms.Button btnRemoveElement;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.PictureBox imgLoadPrinter;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnPrint;
        private System.Windows.Forms.Button btnMinimise;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAlignmentDown;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAlignmentUp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAlignmentLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAlignmentRight;
        private System.Windows.Forms.PictureBox imgAlignment;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpPrintAdjust;
        private System.Windows.Forms.Label lblStageHeader;
        private System.Windows.Forms.Panel pnlPageReference;
        private System.Windows.Forms.PictureBox imgNextStepSmall;
        private System.Windows.Forms.PictureBox imgPreviousStepSmall;
        private System.Windows.Forms.Panel pnlScrollAreaHolder;
        private System.Windows.Forms.Button btnScrollUp;
        private System.Windows.Forms.Button btnScrollDown;
        private Aldevia.LabelPrint.Library.Panel tblStepPrintLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblPrintInformation;
        private Aldevia.LabelPrint.Library.Panel pnlPrinterPanels;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkReversePrint;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpStep7Options;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBorderOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown txtBorder;
        private System.Windows.Forms.Panel pnlIgnore;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown txtCopies;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCopies;
        private System.Windows.Forms.Button btnNewHealthSafety;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnTextAlign;
        private Aldevia.LabelPrint.Library.Panel pnlElementCommands;
        private System.Windows.Forms.Button btnAddBorder;
        private System.Windows.Forms.GroupBox grpBorder;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnBorderColour;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnRounding;
        private System.Windows.Forms.ToolTip toolTip;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnSC;
        private System.Windows.Forms.Label lblAbsolutePosition;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtYPos;
        private System.Windows.Forms.Label lblY;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtXPos;
        private System.Windows.Forms.Label lblX;
        #endregion

        #region Prime Functions (Setup, Form references)
        /// <summary>
        /// Hides the opacity slider if it is showing, then plays the click sound, so any control
        /// that calls this also dismisses the slider.
        /// </summary>
        void PlayClick()
        {
            // Any exception raised while checking or hiding the slider is swallowed, so the click
            // sound is still played.
            try
            {
                if (trackOpacity != null && trackOpacity.Visible == true)
                {
                    trackOpacity.Hide();
                }
            }
            catch { }
            Aldevia.LabelPrint.Library.Audio.PlayClick();
        }
        /// <summary>
        /// Plain wrapper over _scrollInProgress; setting it has no side effects.
        /// </summary>
        bool Scrolling
        {
            get
            {
                return _scrollInProgress;
            }
            set
            {
                _scrollInProgress = value;
            }
        }
        /// <summary>
        /// Returns false unconditionally. Its parameterless, bool-returning shape fits the
        /// System.Drawing.Image.GetThumbnailImageAbort delegate, where false means the thumbnail is
        /// not aborted.
        /// </summary>
        private bool ThumbnailCallback()
        {
            return false;
        }
        void tmrPreview_Tick(object sender, EventArgs e)
        {
            // Stopping first turns the tick into a one-shot rebuild; the preview is redrawn again
            // only when the timer is restarted.
            tmrPreview.Stop();
            // The preview is rebuilt at 100 with the active element and the grid flag from
            // btnGrid, so toggling the grid or changing the selection needs only another tick to
            // show up. The previous full-size image is released first.
            if (_mainImage != null)
                _mainImage.Dispose();
            // Renders the whole job at screen DPI. The two false arguments are passed unchanged to
            // the library.
            _mainImage = Aldevia.LabelPrint.Library.Image.GenerateMainImage(Aldevia.LabelPrint.Library.Image.DPIScreen, _currentJob, _activeElement, false, false, btnGrid.Checked);

            // On failure the warning is shown and imgPreview keeps its earlier image and
            // visibility, while _mainImage stays null until a later tick succeeds.
            if (_mainImage == null)
            {
                KryptonMessageBox.Show(Resources.stringPreviewError, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The target box is the panel's client area minus 10 pixels in each direction. For
            // example, a 610 by 410 panel gives a 600 by 400 box. The size actually returned is
            // what the centring below uses.
            System.Drawing.Image scaledImage = Aldevia.LabelPrint.Library.Image.ImageResize(_mainImage, (pnlStepElementRight.ClientSize.Width - 10), (pnlStepElementRight.ClientSize.Height - 10), false);

            // Centres the picture by splitting the spare space evenly. With a 610-pixel-wide panel
            // and a 580-pixel-wide image, the left edge is (610 - 580) / 2 = 15, and the vertical
            // offset is computed the same way from the heights.
            imgPreview.SetBounds((pnlStepElementRight.ClientSize.Width - scaledImage.Width) / 2, (pnlStepElementRight.ClientSize.Height - scaledImage.Height) / 2, scaledImage.Width, scaledImage.Height);
            // The scaled image replaces the previous one, which is released.
            if (imgPreview.Image != null)
                imgPreview.Image.Dispose();
            // The form now owns scaledImage until the next successful tick replaces and disposes
            // it.
            imgPreview.Image = scaledImage;
            // Made visible only after a successful rebuild, so a failed first tick leaves the
            // preview hidden.
            imgPreview.Visible = true;
        }

        

        #endregion

        #region Font Loading
        /// <summary>
        /// Loads the system's installed font families into the font list
        /// </summary>
        void LoadFonts(Status frm)
        {
            //This is the installed collection of fonts we will use to fill the list 
            System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();

            // A new list is created on every call, so loading twice replaces the entries instead
            // of duplicating them.
            _fonts = new List<KryptonListItem>();

            // Families are added in the order the installed collection returns them.
            for (int i = 0; i < ifc.Families.Length; i++)
            {
                string fontName = ifc.Families[i].Name;
                
                try
                {
                    // The Tag stores the family name, which the measure and draw handlers later
                    // use to rebuild a FontFamily for the entry.
                    KryptonListItem fontItem = new KryptonListItem(fontName);
                    fontItem.Tag = fontName;
                    _fonts.Add(fontItem);
                }
                catch (Exception ex)
                {
                    // A failure stops the loop by rethrowing with the font name and the original
                    // message. _fonts then keeps only the families added before the failing one,
                    // and the original exception is kept as the inner exception.
                    throw new Exception(String.Format(Resources.stringUnableToRenderFont, fontName, ex.Message), ex);
                }
                // Forces the Status window to repaint after every family, so it keeps being drawn
                // while this loop runs.
                frm.Invalidate();
                frm.Refresh();

                // Offers the rest of the current time slice to another ready thread, once per
                // family.
                Thread.Yield();
            }
        }

        /// <summary>
        /// Owner-draw sizing: measures the family name drawn in its own face at 12 points, so each
        /// entry's height fits its typeface.
        /// </summary>
        void ComboBox_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            // A negative index is measured using the first item, so the handler always has a font
            // name to measure.
            KryptonListItem fontItem = (KryptonListItem)lstFonts.Items[e.Index >= 0 ? e.Index : 0];

            try
            {
                System.Drawing.Font f = null;

                FontFamily family = new FontFamily(fontItem.Tag.ToString());
                // Tries Regular, then Bold, then Italic, and falls back to the form's own font
                // family. For example, a family that offers only Bold is measured in Bold, and one
                // with none of the three uses the form's font.
                if (family.IsStyleAvailable(FontStyle.Regular))
                    f = new System.Drawing.Font(family, 12, FontStyle.Regular);
                else if (family.IsStyleAvailable(FontStyle.Bold))
                    f = new System.Drawing.Font(family, 12, FontStyle.Bold);
                else if (family.IsStyleAvailable(FontStyle.Italic))
                    f = new System.Drawing.Font(family, 12, FontStyle.Italic);
                else
                    f = new System.Drawing.Font(this.Font.FontFamily, 12);
                // The name is measured with the same font that ComboBox_DrawItem will use, so the
                // measured size matches what gets painted.
                SizeF size = e.Graphics.MeasureString(fontItem.Tag.ToString(), f);

                // The float size is truncated, not rounded. For example, a measured height of 18.7
                // gives an item height of 18.
                e.ItemHeight = (int)size.Height;
                e.ItemWidth = (int)size.Width;
                // The font and family are disposed on the success path only. If measuring throws,
                // the warning is shown and the item keeps its default size.
                f.Dispose();
                family.Dispose();
            }
            catch (Exception ex)
            {
                // The warning names the font and the error message, and it appears each time
                // measuring that entry fails.
                KryptonMessageBox.Show(String.Format(Resources.stringUnableToRenderFont, fontItem.Tag, ex.Message), Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Paints one lstFonts entry: the background in the state colour supplied by the event,
        /// then the family name in its own face.
        /// </summary>
        void ComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // A negative index means there is no item to paint, so nothing is drawn.
            if (e.Index < 0)
                return;

            KryptonListItem fontItem = (KryptonListItem)lstFonts.Items[e.Index];

            try
            {
                System.Drawing.Font f = null;

                // The family is rebuilt from the Tag name that LoadFonts stored, so a name that
                // cannot be resolved lands in the catch block.
                FontFamily family = new FontFamily(fontItem.Tag.ToString());
                // Uses e.BackColor so a selected or highlighted entry keeps the background colour
                // the event supplies for its state.
                Brush backgroundBrush = new SolidBrush(e.BackColor);

                // The style choice matches ComboBox_MeasureItem exactly, so the painted text fits
                // the height measured for it.
                if (family.IsStyleAvailable(FontStyle.Regular))
                    f = new System.Drawing.Font(family, 12, FontStyle.Regular);
                else if (family.IsStyleAvailable(FontStyle.Bold))
                    f = new System.Drawing.Font(family, 12, FontStyle.Bold);
                else if (family.IsStyleAvailable(FontStyle.Italic))
                    f = new System.Drawing.Font(family, 12, FontStyle.Italic);
                else
                    f = new System.Drawing.Font(this.Font.FontFamily, 12);

                // The background is filled before the text, so the previous paint is covered.
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                // The text is always drawn in black, anchored at the top-left corner of the item
                // bounds, whatever the selection state.
                e.Graphics.DrawString(fontItem.Tag.ToString(), f, Brushes.Black, new PointF(e.Bounds.Left, e.Bounds.Top));
                // The font, family and brush are released only when drawing succeeds.
                f.Dispose();
                family.Dispose();
                backgroundBrush.Dispose();
            }
            catch (Exception ex)
            {
                // A failure to paint an entry shows a warning naming the font, and that entry's
                // background and text may be left unpainted.
                KryptonMessageBox.Show(String.Format(Resources.stringUnableToRenderFont, fontItem.Tag, ex.Message), Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
