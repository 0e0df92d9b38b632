using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using RealUnits;

namespace Aldevia.LabelPrint
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node2");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("C:", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPalette1 = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.tmrPreview = new System.Windows.Forms.Timer(this.components);
            this.tmrScroll = new System.Windows.Forms.Timer(this.components);
            this.tmrMove = new System.Windows.Forms.Timer(this.components);
            this.trackOpacity = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.pnlPageReference = new System.Windows.Forms.Panel();
            this.imgPreviousStepSmall = new System.Windows.Forms.PictureBox();
            this.imgNextStepSmall = new System.Windows.Forms.PictureBox();
            this.lblStageHeader = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlRightContainer = new Aldevia.LabelPrint.Library.Panel();
            this.pnlRightBottomCentre = new Aldevia.LabelPrint.Library.Panel();
            this.pnlRightBack = new Aldevia.LabelPrint.Library.Panel();
            this.pnlIgnore = new System.Windows.Forms.Panel();
            this.grpBackground = new System.Windows.Forms.GroupBox();
            this.btnSignBackground = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.grpBorder = new System.Windows.Forms.GroupBox();
            this.btnBorderColour = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.pnlWelcome = new Aldevia.LabelPrint.Library.Panel();
            this.btnNewHealthSafety = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnLoadSign = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnNewSign = new System.Windows.Forms.Button();
            this.pnlStepSubstrateRight = new Aldevia.LabelPrint.Library.Panel();
            this.tblSubstrates = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.pnlStepPrintRight = new Aldevia.LabelPrint.Library.Panel();
            this.imgProduction = new System.Windows.Forms.PictureBox();
            this.pnlStepSizeRight = new Aldevia.LabelPrint.Library.Panel();
            this.tblSizes = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.pnlStepOrientationRight = new Aldevia.LabelPrint.Library.Panel();
            this.btnLandscape = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnPortrait = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.pnlStepBorderRight = new Aldevia.LabelPrint.Library.Panel();
            this.tblBorders = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.pnlStepTemplateRight = new Aldevia.LabelPrint.Library.Panel();
            this.tblTemplates = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.pnlStepImageRight = new Aldevia.LabelPrint.Library.Panel();
            this.tblImages = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.pnlStepElementRight = new Aldevia.LabelPrint.Library.Panel();
            this.btnGrid = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.imgPreview = new System.Windows.Forms.PictureBox();
            this.imgRightCentre = new System.Windows.Forms.PictureBox();
            this.imgRightBottomRight = new System.Windows.Forms.PictureBox();
            this.imgRightTop = new System.Windows.Forms.PictureBox();
            this.imgRightTopRight = new System.Windows.Forms.PictureBox();
            this.pnlMiddleContainer = new Aldevia.LabelPrint.Library.Panel();
            this.panel22 = new Aldevia.LabelPrint.Library.Panel();
            this.imgMiddleBottom = new System.Windows.Forms.PictureBox();
            this.imgMiddleTop = new System.Windows.Forms.PictureBox();
            this.pnlMiddleBack = new Aldevia.LabelPrint.Library.Panel();
            this.treeFilesystem = new System.Windows.Forms.TreeView();
            this.grpText = new System.Windows.Forms.GroupBox();
            this.btnTextAlign = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTextRotation = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnColourDropdown = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.txtFontSize = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnFontMinus = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFontPlus = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.txtElementText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lstFonts = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.grpMove = new System.Windows.Forms.GroupBox();
            this.txtYPos = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.txtXPos = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblX = new System.Windows.Forms.Label();
            this.lblAbsolutePosition = new System.Windows.Forms.Label();
            this.btnSC = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRounding = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnOpacity = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLayerDown = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLayerUp = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnElementBackground = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnDecreaseHorizontal = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnMoveRight = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnIncreaseHorizontal = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnMoveLeft = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnDecreaseVertical = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnMoveDown = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnIncreaseVertical = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnMoveUp = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.grpPanels = new System.Windows.Forms.GroupBox();
            this.grpPrintAdjust = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.txtCopies = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.lblCopies = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkReversePrint = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.btnAlignmentUp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPrint = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnAlignmentDown = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.imgAlignment = new System.Windows.Forms.PictureBox();
            this.btnAlignmentRight = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAlignmentLeft = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.imgLoadPrinter = new System.Windows.Forms.PictureBox();
            this.grpStep7Options = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lblBorderOffset = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBorder = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.btnElementsComplete = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.pnlLeftContainer = new Aldevia.LabelPrint.Library.Panel();
            this.pnlLeftBackground = new Aldevia.LabelPrint.Library.Panel();
            this.tblStepPrintLeft = new Aldevia.LabelPrint.Library.Panel();
            this.pnlPrinterPanels = new Aldevia.LabelPrint.Library.Panel();
            this.lblPrintInformation = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.pnlScrollAreaHolder = new System.Windows.Forms.Panel();
            this.pnlLeftScrollArea = new Aldevia.LabelPrint.Library.Panel();
            this.tblStepSubstrateLeft = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.tblStepBorderLeft = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.tblStepElementLeft = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.tblStepTemplateLeft = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.tblStepImageLeft = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.tblStepSizeLeft = new Aldevia.LabelPrint.Library.FlowLayoutPanel();
            this.btnScrollUp = new System.Windows.Forms.Button();
            this.btnScrollDown = new System.Windows.Forms.Button();
            this.btnImportGraphic = new System.Windows.Forms.Button();
            this.grpElements = new Aldevia.LabelPrint.Library.Panel();
            this.pnlElementCommands = new Aldevia.LabelPrint.Library.Panel();
            this.btnAddBorder = new System.Windows.Forms.Button();
            this.btnAddText = new System.Windows.Forms.Button();
            this.btnRemoveElement = new System.Windows.Forms.Button();
            this.btnAddImage = new System.Windows.Forms.Button();
            this.pnlLeftBottom = new Aldevia.LabelPrint.Library.Panel();
            this.pnlLeftTop = new Aldevia.LabelPrint.Library.Panel();
            this.pnlSteps = new Aldevia.LabelPrint.Library.Panel();
            this.imgStep8 = new System.Windows.Forms.PictureBox();
            this.imgStep7 = new System.Windows.Forms.PictureBox();
            this.imgStep6 = new System.Windows.Forms.PictureBox();
            this.imgStep5 = new System.Windows.Forms.PictureBox();
            this.imgStep4 = new System.Windows.Forms.PictureBox();
            this.imgStep3 = new System.Windows.Forms.PictureBox();
            this.imgStep2 = new System.Windows.Forms.PictureBox();
            this.imgStep1 = new System.Windows.Forms.PictureBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlHeader = new Aldevia.LabelPrint.Library.Panel();
            this.btnMinimise = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClearJob = new System.Windows.Forms.Button();
            this.btnSaveJob = new System.Windows.Forms.Button();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.pnlPageReference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPreviousStepSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNextStepSmall)).BeginInit();
            this.pnlRightContainer.SuspendLayout();
            this.pnlRightBack.SuspendLayout();
            this.pnlIgnore.SuspendLayout();
            this.grpBackground.SuspendLayout();
            this.grpBorder.SuspendLayout();
            this.pnlWelcome.SuspendLayout();
            this.pnlStepSubstrateRight.SuspendLayout();
            this.pnlStepPrintRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgProduction)).BeginInit();
            this.pnlStepSizeRight.SuspendLayout();
            this.pnlStepOrientationRight.SuspendLayout();
            this.pnlStepBorderRight.SuspendLayout();
            this.pnlStepTemplateRight.SuspendLayout();
            this.pnlStepImageRight.SuspendLayout();
            this.pnlStepElementRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightCentre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightBottomRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightTopRight)).BeginInit();
            this.pnlMiddleContainer.SuspendLayout();
            this.panel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMiddleBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMiddleTop)).BeginInit();
            this.pnlMiddleBack.SuspendLayout();
            this.grpText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFonts)).BeginInit();
            this.grpMove.SuspendLayout();
            this.grpPanels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrintAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrintAdjust.Panel)).BeginInit();
            this.grpPrintAdjust.Panel.SuspendLayout();
            this.grpPrintAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStep7Options)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStep7Options.Panel)).BeginInit();
            this.grpStep7Options.Panel.SuspendLayout();
            this.grpStep7Options.SuspendLayout();
            this.pnlLeftContainer.SuspendLayout();
            this.pnlLeftBackground.SuspendLayout();
            this.tblStepPrintLeft.SuspendLayout();
            this.pnlScrollAreaHolder.SuspendLayout();
            this.pnlLeftScrollArea.SuspendLayout();
            this.grpElements.SuspendLayout();
            this.pnlElementCommands.SuspendLayout();
            this.pnlSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalAllowFormChrome = false;
            this.kryptonManager.GlobalApplyToolstrips = false;
            this.kryptonManager.GlobalPalette = this.kryptonPalette1;
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Custom;
            // 
            // kryptonPalette1
            // 
            this.kryptonPalette1.AllowFormChrome = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.BasePaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            // 
            // printDoc
            // 
            this.printDoc.DocumentName = "Sign";
            this.printDoc.OriginAtMargins = true;
            this.printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
            this.printDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_EndPrint);
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            this.printDoc.QueryPageSettings += new System.Drawing.Printing.QueryPageSettingsEventHandler(this.printDoc_QueryPageSettings);
            // 
            // tmrPreview
            // 
            this.tmrPreview.Interval = 150;
            this.tmrPreview.Tick += new System.EventHandler(this.tmrPreview_Tick);
            // 
            // tmrScroll
            // 
            this.tmrScroll.Tick += new System.EventHandler(this.tmrLeftScroll_Tick);
            // 
            // tmrMove
            // 
            this.tmrMove.Tick += new System.EventHandler(this.tmrMove_Tick);
            // 
            // trackOpacity
            // 
            this.trackOpacity.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.trackOpacity.DrawBackground = true;
            this.trackOpacity.Location = new System.Drawing.Point(640, 69);
            this.trackOpacity.Maximum = 255;
            this.trackOpacity.Name = "trackOpacity";
            this.trackOpacity.Size = new System.Drawing.Size(296, 21);
            this.trackOpacity.TabIndex = 25;
            this.trackOpacity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackOpacity.Visible = false;
            this.trackOpacity.VolumeControl = true;
            this.trackOpacity.ValueChanged += new System.EventHandler(this.trackOpacity_ValueChanged);
            this.trackOpacity.Leave += new System.EventHandler(this.trackOpacity_Leave);
            // 
            // pnlPageReference
            // 
            this.pnlPageReference.BackColor = System.Drawing.Color.Transparent;
            this.pnlPageReference.Controls.Add(this.imgPreviousStepSmall);
            this.pnlPageReference.Controls.Add(this.imgNextStepSmall);
            this.pnlPageReference.Controls.Add(this.lblStageHeader);
            this.pnlPageReference.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPageReference.Location = new System.Drawing.Point(0, 66);
            this.pnlPageReference.Name = "pnlPageReference";
            this.pnlPageReference.Size = new System.Drawing.Size(1567, 44);
            this.pnlPageReference.TabIndex = 27;
            // 
            // imgPreviousStepSmall
            // 
            this.imgPreviousStepSmall.Location = new System.Drawing.Point(451, 2);
            this.imgPreviousStepSmall.Name = "imgPreviousStepSmall";
            this.imgPreviousStepSmall.Size = new System.Drawing.Size(100, 41);
            // Centred, not auto-sized: Mono does not paint an auto-sized picture box.
            this.imgPreviousStepSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgPreviousStepSmall.TabIndex = 20;
            this.imgPreviousStepSmall.TabStop = false;
            this.imgPreviousStepSmall.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // imgNextStepSmall
            // 
            this.imgNextStepSmall.Location = new System.Drawing.Point(1024, 0);
            this.imgNextStepSmall.Name = "imgNextStepSmall";
            this.imgNextStepSmall.Size = new System.Drawing.Size(100, 41);
            // Centred, not auto-sized: Mono does not paint an auto-sized picture box.
            this.imgNextStepSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgNextStepSmall.TabIndex = 19;
            this.imgNextStepSmall.TabStop = false;
            this.imgNextStepSmall.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblStageHeader
            // 
            this.lblStageHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblStageHeader.AutoSize = true;
            this.lblStageHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblStageHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblStageHeader.Location = new System.Drawing.Point(778, 0);
            this.lblStageHeader.Name = "lblStageHeader";
            this.lblStageHeader.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.lblStageHeader.Size = new System.Drawing.Size(10, 44);
            this.lblStageHeader.TabIndex = 18;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // pnlRightContainer
            // 
            this.pnlRightContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlRightContainer.Controls.Add(this.pnlRightBottomCentre);
            this.pnlRightContainer.Controls.Add(this.pnlRightBack);
            this.pnlRightContainer.Controls.Add(this.imgRightCentre);
            this.pnlRightContainer.Controls.Add(this.imgRightBottomRight);
            this.pnlRightContainer.Controls.Add(this.imgRightTop);
            this.pnlRightContainer.Controls.Add(this.imgRightTopRight);
            this.pnlRightContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightContainer.Location = new System.Drawing.Point(660, 110);
            this.pnlRightContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRightContainer.Name = "pnlRightContainer";
            this.pnlRightContainer.Size = new System.Drawing.Size(907, 639);
            this.pnlRightContainer.TabIndex = 24;
            // 
            // pnlRightBottomCentre
            // 
            this.pnlRightBottomCentre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRightBottomCentre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRightBottomCentre.BackgroundImage")));
            this.pnlRightBottomCentre.Location = new System.Drawing.Point(-1, 621);
            this.pnlRightBottomCentre.Name = "pnlRightBottomCentre";
            this.pnlRightBottomCentre.Size = new System.Drawing.Size(899, 10);
            this.pnlRightBottomCentre.TabIndex = 24;
            // 
            // pnlRightBack
            // 
            this.pnlRightBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRightBack.BackColor = System.Drawing.Color.White;
            this.pnlRightBack.Controls.Add(this.pnlIgnore);
            this.pnlRightBack.Controls.Add(this.pnlStepSubstrateRight);
            this.pnlRightBack.Controls.Add(this.pnlStepPrintRight);
            this.pnlRightBack.Controls.Add(this.pnlStepSizeRight);
            this.pnlRightBack.Controls.Add(this.pnlStepOrientationRight);
            this.pnlRightBack.Controls.Add(this.pnlStepBorderRight);
            this.pnlRightBack.Controls.Add(this.pnlStepTemplateRight);
            this.pnlRightBack.Controls.Add(this.pnlStepImageRight);
            this.pnlRightBack.Controls.Add(this.pnlStepElementRight);
            this.pnlRightBack.Location = new System.Drawing.Point(-1, 16);
            this.pnlRightBack.Name = "pnlRightBack";
            this.pnlRightBack.Padding = new System.Windows.Forms.Padding(5);
            this.pnlRightBack.Size = new System.Drawing.Size(897, 608);
            this.pnlRightBack.TabIndex = 23;
            // 
            // pnlIgnore
            // 
            this.pnlIgnore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlIgnore.Controls.Add(this.grpBackground);
            this.pnlIgnore.Controls.Add(this.grpBorder);
            this.pnlIgnore.Controls.Add(this.pnlWelcome);
            this.pnlIgnore.Location = new System.Drawing.Point(163, 8);
            this.pnlIgnore.Name = "pnlIgnore";
            this.pnlIgnore.Size = new System.Drawing.Size(620, 522);
            this.pnlIgnore.TabIndex = 19;
            this.pnlIgnore.Visible = false;
            // 
            // grpBackground
            // 
            this.grpBackground.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.grpBackground.Controls.Add(this.btnSignBackground);
            this.grpBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.grpBackground.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.grpBackground.Location = new System.Drawing.Point(6, -2);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(439, 115);
            this.grpBackground.TabIndex = 13;
            this.grpBackground.TabStop = false;
            this.grpBackground.Text = "Background";
            this.grpBackground.Visible = false;
            // 
            // btnSignBackground
            // 
            this.btnSignBackground.AutoSize = true;
            this.btnSignBackground.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnSignBackground.Location = new System.Drawing.Point(194, 32);
            this.btnSignBackground.Name = "btnSignBackground";
            this.btnSignBackground.Size = new System.Drawing.Size(51, 51);
            this.btnSignBackground.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnSignBackground.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnSignBackground.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnSignBackground.StateCheckedNormal.Border.Width = 3;
            this.btnSignBackground.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnSignBackground.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnSignBackground.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnSignBackground.StateCheckedPressed.Border.Width = 3;
            this.btnSignBackground.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnSignBackground.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnSignBackground.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.btnSignBackground.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnSignBackground.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnSignBackground.StateCommon.Border.Rounding = 5;
            this.btnSignBackground.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnSignBackground.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnSignBackground.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnSignBackground.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnSignBackground.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnSignBackground.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.QuarterPhase;
            this.btnSignBackground.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnSignBackground.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnSignBackground.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnSignBackground.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnSignBackground.TabIndex = 14;
            this.btnSignBackground.TabStop = false;
            this.btnSignBackground.UseMnemonic = false;
            this.btnSignBackground.Values.Text = "";
            this.btnSignBackground.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnSignBackground.Click += new System.EventHandler(this.btnSignBackground_Click);
            // 
            // grpBorder
            // 
            this.grpBorder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.grpBorder.Controls.Add(this.btnBorderColour);
            this.grpBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.grpBorder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.grpBorder.Location = new System.Drawing.Point(6, 336);
            this.grpBorder.Name = "grpBorder";
            this.grpBorder.Size = new System.Drawing.Size(439, 115);
            this.grpBorder.TabIndex = 14;
            this.grpBorder.TabStop = false;
            this.grpBorder.Text = "Border";
            this.grpBorder.Visible = false;
            // 
            // btnBorderColour
            // 
            this.btnBorderColour.AutoSize = true;
            this.btnBorderColour.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnBorderColour.Location = new System.Drawing.Point(372, 31);
            this.btnBorderColour.Name = "btnBorderColour";
            this.btnBorderColour.Size = new System.Drawing.Size(51, 51);
            this.btnBorderColour.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnBorderColour.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnBorderColour.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnBorderColour.StateCheckedNormal.Border.Width = 3;
            this.btnBorderColour.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnBorderColour.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnBorderColour.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnBorderColour.StateCheckedPressed.Border.Width = 3;
            this.btnBorderColour.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnBorderColour.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnBorderColour.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.btnBorderColour.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBorderColour.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnBorderColour.StateCommon.Border.Rounding = 5;
            this.btnBorderColour.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnBorderColour.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBorderColour.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnBorderColour.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnBorderColour.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnBorderColour.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.QuarterPhase;
            this.btnBorderColour.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnBorderColour.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnBorderColour.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnBorderColour.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnBorderColour.TabIndex = 14;
            this.btnBorderColour.TabStop = false;
            this.btnBorderColour.UseMnemonic = false;
            this.btnBorderColour.Values.Text = "";
            // 
            // pnlWelcome
            // 
            this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlWelcome.BackColor = System.Drawing.Color.Transparent;
            // Stretched, not centred: Mono leaves the children of a centred background unpainted.
            this.pnlWelcome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlWelcome.Controls.Add(this.btnNewHealthSafety);
            this.pnlWelcome.Controls.Add(this.btnSettings);
            this.pnlWelcome.Controls.Add(this.btnLoadSign);
            this.pnlWelcome.Controls.Add(this.lblVersion);
            this.pnlWelcome.Controls.Add(this.btnNewSign);
            this.pnlWelcome.Location = new System.Drawing.Point(176, 3);
            this.pnlWelcome.Name = "pnlWelcome";
            this.pnlWelcome.Size = new System.Drawing.Size(440, 333);
            this.pnlWelcome.TabIndex = 9;
            this.pnlWelcome.Visible = false;
            // 
            // btnNewHealthSafety
            // 
            this.btnNewHealthSafety.BackColor = System.Drawing.Color.Transparent;
            this.btnNewHealthSafety.FlatAppearance.BorderSize = 0;
            this.btnNewHealthSafety.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNewHealthSafety.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnNewHealthSafety.ForeColor = System.Drawing.Color.White;
            this.btnNewHealthSafety.Location = new System.Drawing.Point(27, 160);
            this.btnNewHealthSafety.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewHealthSafety.Name = "btnNewHealthSafety";
            this.btnNewHealthSafety.Size = new System.Drawing.Size(386, 60);
            this.btnNewHealthSafety.TabIndex = 8;
            this.btnNewHealthSafety.Text = "Create a new sign";
            this.btnNewHealthSafety.UseMnemonic = false;
            this.btnNewHealthSafety.UseVisualStyleBackColor = false;
            this.btnNewHealthSafety.Click += new System.EventHandler(this.btnNewHealthSafety_Click);
            this.btnNewHealthSafety.MouseEnter += new System.EventHandler(this.btnNewHealthSafety_MouseEnter);
            this.btnNewHealthSafety.MouseLeave += new System.EventHandler(this.btnNewHealthSafety_MouseLeave);
            // 
            // btnSettings
            // 
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Location = new System.Drawing.Point(391, 8);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(37, 37);
            this.btnSettings.TabIndex = 7;
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnLoadSign
            // 
            this.btnLoadSign.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadSign.FlatAppearance.BorderSize = 0;
            this.btnLoadSign.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoadSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnLoadSign.ForeColor = System.Drawing.Color.White;
            this.btnLoadSign.Location = new System.Drawing.Point(27, 217);
            this.btnLoadSign.Margin = new System.Windows.Forms.Padding(0);
            this.btnLoadSign.Name = "btnLoadSign";
            this.btnLoadSign.Size = new System.Drawing.Size(386, 60);
            this.btnLoadSign.TabIndex = 6;
            this.btnLoadSign.Text = "Load an existing sign";
            this.btnLoadSign.UseMnemonic = false;
            this.btnLoadSign.UseVisualStyleBackColor = false;
            this.btnLoadSign.Click += new System.EventHandler(this.btnLoadSign_Click);
            this.btnLoadSign.MouseEnter += new System.EventHandler(this.btnLoadSign_MouseEnter);
            this.btnLoadSign.MouseLeave += new System.EventHandler(this.btnLoadSign_MouseLeave);
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblVersion.ForeColor = System.Drawing.Color.DarkGray;
            this.lblVersion.Location = new System.Drawing.Point(17, 279);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(407, 39);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "signDesign (Prototype) Version 1.0.2 - Licensed to Weldedor";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNewSign
            // 
            this.btnNewSign.BackColor = System.Drawing.Color.Transparent;
            this.btnNewSign.FlatAppearance.BorderSize = 0;
            this.btnNewSign.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNewSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnNewSign.ForeColor = System.Drawing.Color.White;
            this.btnNewSign.Location = new System.Drawing.Point(27, 104);
            this.btnNewSign.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewSign.Name = "btnNewSign";
            this.btnNewSign.Size = new System.Drawing.Size(386, 60);
            this.btnNewSign.TabIndex = 3;
            this.btnNewSign.Text = "Create a new sign";
            this.btnNewSign.UseMnemonic = false;
            this.btnNewSign.UseVisualStyleBackColor = false;
            this.btnNewSign.Click += new System.EventHandler(this.btnNewSign_Click);
            this.btnNewSign.MouseEnter += new System.EventHandler(this.btnNewSign_MouseEnter);
            this.btnNewSign.MouseLeave += new System.EventHandler(this.btnNewSign_MouseLeave);
            // 
            // pnlStepSubstrateRight
            // 
            this.pnlStepSubstrateRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlStepSubstrateRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlStepSubstrateRight.Controls.Add(this.tblSubstrates);
            this.pnlStepSubstrateRight.Location = new System.Drawing.Point(9, 467);
            this.pnlStepSubstrateRight.Name = "pnlStepSubstrateRight";
            this.pnlStepSubstrateRight.Size = new System.Drawing.Size(71, 63);
            this.pnlStepSubstrateRight.TabIndex = 18;
            // 
            // tblSubstrates
            // 
            this.tblSubstrates.AutoScroll = true;
            this.tblSubstrates.BackColor = System.Drawing.Color.White;
            this.tblSubstrates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSubstrates.Location = new System.Drawing.Point(0, 0);
            this.tblSubstrates.Margin = new System.Windows.Forms.Padding(10);
            this.tblSubstrates.Name = "tblSubstrates";
            this.tblSubstrates.Size = new System.Drawing.Size(71, 63);
            this.tblSubstrates.TabIndex = 14;
            // 
            // pnlStepPrintRight
            // 
            this.pnlStepPrintRight.BackColor = System.Drawing.Color.White;
            this.pnlStepPrintRight.Controls.Add(this.imgProduction);
            this.pnlStepPrintRight.Location = new System.Drawing.Point(86, 467);
            this.pnlStepPrintRight.Name = "pnlStepPrintRight";
            this.pnlStepPrintRight.Size = new System.Drawing.Size(71, 63);
            this.pnlStepPrintRight.TabIndex = 0;
            // 
            // imgProduction
            // 
            this.imgProduction.BackColor = System.Drawing.Color.White;
            this.imgProduction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgProduction.Location = new System.Drawing.Point(0, 0);
            this.imgProduction.Name = "imgProduction";
            this.imgProduction.Size = new System.Drawing.Size(71, 63);
            this.imgProduction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgProduction.TabIndex = 19;
            this.imgProduction.TabStop = false;
            // 
            // pnlStepSizeRight
            // 
            this.pnlStepSizeRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlStepSizeRight.Controls.Add(this.tblSizes);
            this.pnlStepSizeRight.Location = new System.Drawing.Point(163, 398);
            this.pnlStepSizeRight.Name = "pnlStepSizeRight";
            this.pnlStepSizeRight.Size = new System.Drawing.Size(71, 63);
            this.pnlStepSizeRight.TabIndex = 12;
            this.pnlStepSizeRight.Visible = false;
            // 
            // tblSizes
            // 
            this.tblSizes.AutoScroll = true;
            this.tblSizes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSizes.Location = new System.Drawing.Point(0, 0);
            this.tblSizes.Margin = new System.Windows.Forms.Padding(10);
            this.tblSizes.Name = "tblSizes";
            this.tblSizes.Padding = new System.Windows.Forms.Padding(10);
            this.tblSizes.Size = new System.Drawing.Size(71, 63);
            this.tblSizes.TabIndex = 13;
            // 
            // pnlStepOrientationRight
            // 
            this.pnlStepOrientationRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlStepOrientationRight.Controls.Add(this.btnLandscape);
            this.pnlStepOrientationRight.Controls.Add(this.btnPortrait);
            this.pnlStepOrientationRight.Location = new System.Drawing.Point(0, 213);
            this.pnlStepOrientationRight.Name = "pnlStepOrientationRight";
            this.pnlStepOrientationRight.Size = new System.Drawing.Size(628, 158);
            this.pnlStepOrientationRight.TabIndex = 13;
            this.pnlStepOrientationRight.Visible = false;
            // 
            // btnLandscape
            // 
            this.btnLandscape.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLandscape.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.btnLandscape.Location = new System.Drawing.Point(365, -76);
            this.btnLandscape.Name = "btnLandscape";
            this.btnLandscape.Size = new System.Drawing.Size(310, 310);
            this.btnLandscape.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLandscape.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnLandscape.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(188)))), ((int)(((byte)(237)))));
            this.btnLandscape.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnLandscape.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            this.btnLandscape.StateTracking.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.btnLandscape.TabIndex = 14;
            this.btnLandscape.Values.Text = "";
            this.btnLandscape.Click += new System.EventHandler(this.btnLandscape_Click);
            // 
            // btnPortrait
            // 
            this.btnPortrait.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPortrait.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.btnPortrait.Location = new System.Drawing.Point(-47, -76);
            this.btnPortrait.Name = "btnPortrait";
            this.btnPortrait.Size = new System.Drawing.Size(310, 310);
            this.btnPortrait.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPortrait.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPortrait.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(188)))), ((int)(((byte)(237)))));
            this.btnPortrait.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnPortrait.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            this.btnPortrait.StateTracking.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.btnPortrait.TabIndex = 13;
            this.btnPortrait.Values.Text = "";
            this.btnPortrait.Click += new System.EventHandler(this.btnPortrait_Click);
            // 
            // pnlStepBorderRight
            // 
            this.pnlStepBorderRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlStepBorderRight.Controls.Add(this.tblBorders);
            this.pnlStepBorderRight.Location = new System.Drawing.Point(9, 536);
            this.pnlStepBorderRight.Name = "pnlStepBorderRight";
            this.pnlStepBorderRight.Size = new System.Drawing.Size(71, 63);
            this.pnlStepBorderRight.TabIndex = 14;
            // 
            // tblBorders
            // 
            this.tblBorders.AutoScroll = true;
            this.tblBorders.BackColor = System.Drawing.Color.White;
            this.tblBorders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorders.Location = new System.Drawing.Point(0, 0);
            this.tblBorders.Margin = new System.Windows.Forms.Padding(10);
            this.tblBorders.Name = "tblBorders";
            this.tblBorders.Size = new System.Drawing.Size(71, 63);
            this.tblBorders.TabIndex = 13;
            // 
            // pnlStepTemplateRight
            // 
            this.pnlStepTemplateRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlStepTemplateRight.Controls.Add(this.tblTemplates);
            this.pnlStepTemplateRight.Location = new System.Drawing.Point(86, 536);
            this.pnlStepTemplateRight.Name = "pnlStepTemplateRight";
            this.pnlStepTemplateRight.Size = new System.Drawing.Size(71, 63);
            this.pnlStepTemplateRight.TabIndex = 15;
            // 
            // tblTemplates
            // 
            this.tblTemplates.AutoScroll = true;
            this.tblTemplates.BackColor = System.Drawing.Color.White;
            this.tblTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTemplates.Location = new System.Drawing.Point(0, 0);
            this.tblTemplates.Margin = new System.Windows.Forms.Padding(10);
            this.tblTemplates.Name = "tblTemplates";
            this.tblTemplates.Size = new System.Drawing.Size(71, 63);
            this.tblTemplates.TabIndex = 13;
            // 
            // pnlStepImageRight
            // 
            this.pnlStepImageRight.Controls.Add(this.tblImages);
            this.pnlStepImageRight.Location = new System.Drawing.Point(163, 467);
            this.pnlStepImageRight.Name = "pnlStepImageRight";
            this.pnlStepImageRight.Size = new System.Drawing.Size(71, 63);
            this.pnlStepImageRight.TabIndex = 16;
            // 
            // tblImages
            // 
            this.tblImages.AutoScroll = true;
            this.tblImages.BackColor = System.Drawing.Color.White;
            this.tblImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblImages.Location = new System.Drawing.Point(0, 0);
            this.tblImages.Margin = new System.Windows.Forms.Padding(10);
            this.tblImages.Name = "tblImages";
            this.tblImages.Size = new System.Drawing.Size(71, 63);
            this.tblImages.TabIndex = 13;
            // 
            // pnlStepElementRight
            // 
            this.pnlStepElementRight.Controls.Add(this.btnGrid);
            this.pnlStepElementRight.Controls.Add(this.imgPreview);
            this.pnlStepElementRight.Location = new System.Drawing.Point(9, 8);
            this.pnlStepElementRight.Name = "pnlStepElementRight";
            this.pnlStepElementRight.Size = new System.Drawing.Size(126, 134);
            this.pnlStepElementRight.TabIndex = 17;
            this.pnlStepElementRight.Resize += new System.EventHandler(this.pnlStepElementRight_Resize);
            // 
            // btnGrid
            // 
            this.btnGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGrid.AutoSize = true;
            this.btnGrid.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnGrid.Location = new System.Drawing.Point(72, 80);
            this.btnGrid.Name = "btnGrid";
            this.btnGrid.Size = new System.Drawing.Size(51, 51);
            this.btnGrid.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnGrid.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnGrid.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnGrid.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnGrid.StateCheckedNormal.Border.Width = 3;
            this.btnGrid.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnGrid.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnGrid.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnGrid.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnGrid.StateCheckedPressed.Border.Width = 3;
            this.btnGrid.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnGrid.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnGrid.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnGrid.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnGrid.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnGrid.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.btnGrid.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnGrid.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnGrid.StateCommon.Border.Rounding = 5;
            this.btnGrid.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnGrid.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnGrid.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnGrid.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnGrid.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnGrid.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnGrid.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.QuarterPhase;
            this.btnGrid.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnGrid.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnGrid.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnGrid.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnGrid.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.HalfCut;
            this.btnGrid.TabIndex = 20;
            this.btnGrid.TabStop = false;
            this.btnGrid.UseMnemonic = false;
            this.btnGrid.Values.Text = "";
            this.btnGrid.CheckedChanged += new System.EventHandler(this.btnGrid_CheckedChanged);
            // 
            // imgPreview
            // 
            this.imgPreview.BackColor = System.Drawing.Color.White;
            this.imgPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgPreview.Location = new System.Drawing.Point(3, 4);
            this.imgPreview.Name = "imgPreview";
            this.imgPreview.Size = new System.Drawing.Size(10, 11);
            this.imgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgPreview.TabIndex = 19;
            this.imgPreview.TabStop = false;
            // 
            // imgRightCentre
            // 
            this.imgRightCentre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgRightCentre.Location = new System.Drawing.Point(895, 16);
            this.imgRightCentre.Name = "imgRightCentre";
            this.imgRightCentre.Size = new System.Drawing.Size(13, 608);
            this.imgRightCentre.TabIndex = 21;
            this.imgRightCentre.TabStop = false;
            // 
            // imgRightBottomRight
            // 
            this.imgRightBottomRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.imgRightBottomRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgRightBottomRight.Location = new System.Drawing.Point(897, 621);
            this.imgRightBottomRight.Name = "imgRightBottomRight";
            this.imgRightBottomRight.Size = new System.Drawing.Size(10, 17);
            this.imgRightBottomRight.TabIndex = 20;
            this.imgRightBottomRight.TabStop = false;
            // 
            // imgRightTop
            // 
            this.imgRightTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgRightTop.Location = new System.Drawing.Point(-1, 0);
            this.imgRightTop.Name = "imgRightTop";
            this.imgRightTop.Size = new System.Drawing.Size(898, 18);
            this.imgRightTop.TabIndex = 17;
            this.imgRightTop.TabStop = false;
            // 
            // imgRightTopRight
            // 
            this.imgRightTopRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgRightTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgRightTopRight.Location = new System.Drawing.Point(897, 1);
            this.imgRightTopRight.Name = "imgRightTopRight";
            this.imgRightTopRight.Size = new System.Drawing.Size(10, 17);
            this.imgRightTopRight.TabIndex = 18;
            this.imgRightTopRight.TabStop = false;
            // 
            // pnlMiddleContainer
            // 
            this.pnlMiddleContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlMiddleContainer.Controls.Add(this.panel22);
            this.pnlMiddleContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMiddleContainer.Location = new System.Drawing.Point(198, 110);
            this.pnlMiddleContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMiddleContainer.Name = "pnlMiddleContainer";
            this.pnlMiddleContainer.Size = new System.Drawing.Size(462, 639);
            this.pnlMiddleContainer.TabIndex = 23;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.imgMiddleBottom);
            this.panel22.Controls.Add(this.imgMiddleTop);
            this.panel22.Controls.Add(this.pnlMiddleBack);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(463, 639);
            this.panel22.TabIndex = 19;
            // 
            // imgMiddleBottom
            // 
            this.imgMiddleBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgMiddleBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgMiddleBottom.Location = new System.Drawing.Point(0, 620);
            this.imgMiddleBottom.Name = "imgMiddleBottom";
            this.imgMiddleBottom.Size = new System.Drawing.Size(463, 10);
            this.imgMiddleBottom.TabIndex = 2;
            this.imgMiddleBottom.TabStop = false;
            // 
            // imgMiddleTop
            // 
            this.imgMiddleTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgMiddleTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgMiddleTop.Location = new System.Drawing.Point(0, 6);
            this.imgMiddleTop.Name = "imgMiddleTop";
            this.imgMiddleTop.Size = new System.Drawing.Size(463, 10);
            this.imgMiddleTop.TabIndex = 1;
            this.imgMiddleTop.TabStop = false;
            // 
            // pnlMiddleBack
            // 
            this.pnlMiddleBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMiddleBack.Controls.Add(this.treeFilesystem);
            this.pnlMiddleBack.Controls.Add(this.grpText);
            this.pnlMiddleBack.Controls.Add(this.grpMove);
            this.pnlMiddleBack.Controls.Add(this.grpPanels);
            this.pnlMiddleBack.Controls.Add(this.grpStep7Options);
            this.pnlMiddleBack.Location = new System.Drawing.Point(0, 15);
            this.pnlMiddleBack.Name = "pnlMiddleBack";
            this.pnlMiddleBack.Size = new System.Drawing.Size(463, 609);
            this.pnlMiddleBack.TabIndex = 3;
            // 
            // treeFilesystem
            // 
            this.treeFilesystem.BackColor = System.Drawing.Color.White;
            this.treeFilesystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.treeFilesystem.ItemHeight = 30;
            this.treeFilesystem.Location = new System.Drawing.Point(3, 43);
            this.treeFilesystem.Name = "treeFilesystem";
            // Node paths are folder paths, so they join with the system's own separator.
            this.treeFilesystem.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
            treeNode1.Name = "Node1";
            treeNode1.Text = "Node1";
            treeNode2.Name = "Node2";
            treeNode2.Text = "Node2";
            treeNode3.Name = "Node0";
            treeNode3.Text = "C:";
            this.treeFilesystem.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
