/*
 * Lays out print adjustment, left-side step panels and step images.
 */
namespace Aldevia.LabelPrint
{
    partial class frmMain
    {
        private void InitializeComponentPart4()
        {
            // 
            // grpPrintAdjust
            // 
            this.grpPrintAdjust.Panel.Controls.Add(this.txtCopies);
            this.grpPrintAdjust.Panel.Controls.Add(this.lblCopies);
            this.grpPrintAdjust.Panel.Controls.Add(this.chkReversePrint);
            this.grpPrintAdjust.Panel.Controls.Add(this.btnAlignmentUp);
            this.grpPrintAdjust.Panel.Controls.Add(this.btnPrint);
            this.grpPrintAdjust.Panel.Controls.Add(this.btnAlignmentDown);
            this.grpPrintAdjust.Panel.Controls.Add(this.imgAlignment);
            this.grpPrintAdjust.Panel.Controls.Add(this.btnAlignmentRight);
            this.grpPrintAdjust.Panel.Controls.Add(this.btnAlignmentLeft);
            this.grpPrintAdjust.Size = new System.Drawing.Size(431, 133);
            this.grpPrintAdjust.TabIndex = 1;
            this.grpPrintAdjust.Values.Text = "Print Adjustment";
            // 
            // txtCopies
            // 
            this.txtCopies.Location = new System.Drawing.Point(240, 6);
            this.txtCopies.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtCopies.Name = "txtCopies";
            this.txtCopies.Size = new System.Drawing.Size(60, 22);
            this.txtCopies.TabIndex = 2;
            this.txtCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblCopies
            // 
            this.lblCopies.Location = new System.Drawing.Point(165, 8);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.TabIndex = 1;
            this.lblCopies.Values.Text = "Copies";
            // 
            // chkReversePrint
            // 
            this.chkReversePrint.Location = new System.Drawing.Point(165, 48);
            this.chkReversePrint.Name = "chkReversePrint";
            this.chkReversePrint.Size = new System.Drawing.Size(135, 24);
            this.chkReversePrint.TabIndex = 3;
            this.chkReversePrint.Values.Text = "Reverse Print";
            // 
            // btnAlignmentUp
            // 
            this.btnAlignmentUp.Location = new System.Drawing.Point(50, 0);
            this.btnAlignmentUp.Name = "btnAlignmentUp";
            this.btnAlignmentUp.Size = new System.Drawing.Size(60, 26);
            this.btnAlignmentUp.TabIndex = 5;
            this.btnAlignmentUp.Values.Text = "";
            this.btnAlignmentUp.Click += new System.EventHandler(this.btnAlignmentUp_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(310, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(110, 104);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Values.Text = "Print";
            this.btnPrint.CheckedChanged += new System.EventHandler(this.btnPrint_CheckedChanged);
            // 
            // btnAlignmentDown
            // 
            this.btnAlignmentDown.Location = new System.Drawing.Point(50, 78);
            this.btnAlignmentDown.Name = "btnAlignmentDown";
            this.btnAlignmentDown.Size = new System.Drawing.Size(60, 26);
            this.btnAlignmentDown.TabIndex = 6;
            this.btnAlignmentDown.Values.Text = "";
            this.btnAlignmentDown.Click += new System.EventHandler(this.btnAlignmentDown_Click);
            // 
            // imgAlignment
            // 
            this.imgAlignment.Location = new System.Drawing.Point(50, 26);
            this.imgAlignment.Name = "imgAlignment";
            this.imgAlignment.Size = new System.Drawing.Size(60, 52);
            this.imgAlignment.TabIndex = 9;
            this.imgAlignment.TabStop = false;
            // 
            // btnAlignmentRight
            // 
            this.btnAlignmentRight.Location = new System.Drawing.Point(110, 26);
            this.btnAlignmentRight.Name = "btnAlignmentRight";
            this.btnAlignmentRight.Size = new System.Drawing.Size(50, 52);
            this.btnAlignmentRight.TabIndex = 8;
            this.btnAlignmentRight.Values.Text = "";
            this.btnAlignmentRight.Click += new System.EventHandler(this.btnAlignmentRight_Click);
            // 
            // btnAlignmentLeft
            // 
            this.btnAlignmentLeft.Location = new System.Drawing.Point(0, 26);
            this.btnAlignmentLeft.Name = "btnAlignmentLeft";
            this.btnAlignmentLeft.Size = new System.Drawing.Size(50, 52);
            this.btnAlignmentLeft.TabIndex = 7;
            this.btnAlignmentLeft.Values.Text = "";
            this.btnAlignmentLeft.Click += new System.EventHandler(this.btnAlignmentLeft_Click);
            // 
            // imgLoadPrinter
            // 
            this.imgLoadPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgLoadPrinter.Location = new System.Drawing.Point(7, 30);
            this.imgLoadPrinter.Name = "imgLoadPrinter";
            this.imgLoadPrinter.Size = new System.Drawing.Size(431, 440);
            this.imgLoadPrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgLoadPrinter.TabIndex = 0;
            this.imgLoadPrinter.TabStop = false;
            // 
            // grpStep7Options
            // 
            this.grpStep7Options.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpStep7Options.Location = new System.Drawing.Point(7, 546);
            this.grpStep7Options.Name = "grpStep7Options";
            this.grpStep7Options.Panel.Controls.Add(this.lblBorderOffset);
            this.grpStep7Options.Panel.Controls.Add(this.txtBorder);
            this.grpStep7Options.Panel.Controls.Add(this.btnElementsComplete);
            this.grpStep7Options.Size = new System.Drawing.Size(439, 60);
            this.grpStep7Options.TabIndex = 14;
            // 
            // lblBorderOffset
            // 
            this.lblBorderOffset.Location = new System.Drawing.Point(5, 12);
            this.lblBorderOffset.Name = "lblBorderOffset";
            this.lblBorderOffset.TabIndex = 0;
            this.lblBorderOffset.Values.Text = "Border Offset (mm)";
            // 
            // txtBorder
            // 
            this.txtBorder.DecimalPlaces = 1;
            this.txtBorder.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.txtBorder.Location = new System.Drawing.Point(170, 10);
            this.txtBorder.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Size = new System.Drawing.Size(60, 22);
            this.txtBorder.TabIndex = 1;
            this.txtBorder.ValueChanged += new System.EventHandler(this.txtBorder_ValueChanged);
            // 
            // btnElementsComplete
            // 
            this.btnElementsComplete.Location = new System.Drawing.Point(280, 0);
            this.btnElementsComplete.Name = "btnElementsComplete";
            this.btnElementsComplete.Size = new System.Drawing.Size(150, 40);
            this.btnElementsComplete.TabIndex = 2;
            this.btnElementsComplete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnElementsComplete.Values.Text = "Complete";
            this.btnElementsComplete.Click += new System.EventHandler(this.btnElementsComplete_Click);
            // 
            // pnlLeftContainer
            // 
            this.pnlLeftContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeftContainer.Controls.Add(this.pnlLeftBackground);
            this.pnlLeftContainer.Controls.Add(this.pnlLeftBottom);
            this.pnlLeftContainer.Controls.Add(this.pnlLeftTop);
            this.pnlLeftContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftContainer.Location = new System.Drawing.Point(0, 110);
            this.pnlLeftContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftContainer.Name = "pnlLeftContainer";
            this.pnlLeftContainer.Size = new System.Drawing.Size(198, 639);
            this.pnlLeftContainer.TabIndex = 22;
            // 
            // pnlLeftBackground
            // 
            this.pnlLeftBackground.Controls.Add(this.tblStepPrintLeft);
            this.pnlLeftBackground.Controls.Add(this.pnlScrollAreaHolder);
            this.pnlLeftBackground.Controls.Add(this.btnImportGraphic);
            this.pnlLeftBackground.Controls.Add(this.grpElements);
            this.pnlLeftBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftBackground.Location = new System.Drawing.Point(0, 16);
            this.pnlLeftBackground.Name = "pnlLeftBackground";
            this.pnlLeftBackground.Size = new System.Drawing.Size(198, 608);
            this.pnlLeftBackground.TabIndex = 2;
            // 
            // tblStepPrintLeft
            // 
            this.tblStepPrintLeft.BackColor = System.Drawing.Color.Transparent;
            this.tblStepPrintLeft.Controls.Add(this.pnlPrinterPanels);
            this.tblStepPrintLeft.Controls.Add(this.lblPrintInformation);
            this.tblStepPrintLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStepPrintLeft.Location = new System.Drawing.Point(0, 0);
            this.tblStepPrintLeft.Name = "tblStepPrintLeft";
            this.tblStepPrintLeft.Size = new System.Drawing.Size(198, 608);
            this.tblStepPrintLeft.TabIndex = 3;
            this.tblStepPrintLeft.Visible = false;
            // 
            // pnlPrinterPanels
            // 
            this.pnlPrinterPanels.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrinterPanels.Location = new System.Drawing.Point(0, 304);
            this.pnlPrinterPanels.Name = "pnlPrinterPanels";
            this.pnlPrinterPanels.Size = new System.Drawing.Size(198, 304);
            this.pnlPrinterPanels.TabIndex = 1;
            // 
            // lblPrintInformation
            // 
            this.lblPrintInformation.AutoSize = false;
            this.lblPrintInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrintInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lblPrintInformation.Location = new System.Drawing.Point(0, 0);
            this.lblPrintInformation.Name = "lblPrintInformation";
            this.lblPrintInformation.Padding = new System.Windows.Forms.Padding(5);
            this.lblPrintInformation.Size = new System.Drawing.Size(198, 304);
            // 
            // pnlScrollAreaHolder
            // 
            this.pnlScrollAreaHolder.Controls.Add(this.pnlLeftScrollArea);
            this.pnlScrollAreaHolder.Controls.Add(this.btnScrollUp);
            this.pnlScrollAreaHolder.Controls.Add(this.btnScrollDown);
            this.pnlScrollAreaHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScrollAreaHolder.Location = new System.Drawing.Point(0, 0);
            this.pnlScrollAreaHolder.Name = "pnlScrollAreaHolder";
            this.pnlScrollAreaHolder.Size = new System.Drawing.Size(198, 478);
            this.pnlScrollAreaHolder.TabIndex = 0;
            // 
            // pnlLeftScrollArea
            // 
            this.pnlLeftScrollArea.Controls.Add(this.tblStepSubstrateLeft);
            this.pnlLeftScrollArea.Controls.Add(this.tblStepBorderLeft);
            this.pnlLeftScrollArea.Controls.Add(this.tblStepElementLeft);
            this.pnlLeftScrollArea.Controls.Add(this.tblStepTemplateLeft);
            this.pnlLeftScrollArea.Controls.Add(this.tblStepImageLeft);
            this.pnlLeftScrollArea.Controls.Add(this.tblStepSizeLeft);
            this.pnlLeftScrollArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftScrollArea.Location = new System.Drawing.Point(0, 40);
            this.pnlLeftScrollArea.Name = "pnlLeftScrollArea";
            this.pnlLeftScrollArea.Size = new System.Drawing.Size(198, 398);
            this.pnlLeftScrollArea.TabIndex = 1;
            this.pnlLeftScrollArea.Layout += new System.Windows.Forms.LayoutEventHandler(this.pnlLeftScrollArea_Layout);
            // 
            // tblStepSubstrateLeft
            // 
            this.tblStepSubstrateLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.tblStepSubstrateLeft.Name = "tblStepSubstrateLeft";
            this.tblStepSubstrateLeft.TabIndex = 0;
            this.tblStepSubstrateLeft.WrapContents = false;
            // 
            // tblStepBorderLeft
            // 
            this.tblStepBorderLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.tblStepBorderLeft.Name = "tblStepBorderLeft";
            this.tblStepBorderLeft.TabIndex = 3;
            this.tblStepBorderLeft.WrapContents = false;
            // 
            // tblStepElementLeft
            // 
            this.tblStepElementLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.tblStepElementLeft.Name = "tblStepElementLeft";
            this.tblStepElementLeft.TabIndex = 6;
            this.tblStepElementLeft.WrapContents = false;
            // 
            // tblStepTemplateLeft
            // 
            this.tblStepTemplateLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.tblStepTemplateLeft.Name = "tblStepTemplateLeft";
            this.tblStepTemplateLeft.TabIndex = 4;
            this.tblStepTemplateLeft.WrapContents = false;
            // 
            // tblStepImageLeft
            // 
            this.tblStepImageLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.tblStepImageLeft.Name = "tblStepImageLeft";
            this.tblStepImageLeft.TabIndex = 5;
            this.tblStepImageLeft.WrapContents = false;
            // 
            // tblStepSizeLeft
            // 
            this.tblStepSizeLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.tblStepSizeLeft.Name = "tblStepSizeLeft";
            this.tblStepSizeLeft.TabIndex = 2;
            this.tblStepSizeLeft.WrapContents = false;
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnScrollUp.FlatAppearance.BorderSize = 0;
            this.btnScrollUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.Size = new System.Drawing.Size(198, 40);
            this.btnScrollUp.TabIndex = 0;
            this.btnScrollUp.TabStop = false;
            this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
            this.btnScrollUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnScrollUp_MouseDown);
            this.btnScrollUp.MouseLeave += new System.EventHandler(this.btnScrollUp_MouseLeave);
            this.btnScrollUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollUp_MouseUp);
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnScrollDown.FlatAppearance.BorderSize = 0;
            this.btnScrollDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.Size = new System.Drawing.Size(198, 40);
            this.btnScrollDown.TabIndex = 2;
            this.btnScrollDown.TabStop = false;
            this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
            this.btnScrollDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnScrollDown_MouseDown);
            this.btnScrollDown.MouseLeave += new System.EventHandler(this.btnScrollDown_MouseLeave);
            this.btnScrollDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollDown_MouseUp);
            // 
            // btnImportGraphic
            // 
            this.btnImportGraphic.BackColor = System.Drawing.Color.Transparent;
            this.btnImportGraphic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnImportGraphic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnImportGraphic.FlatAppearance.BorderSize = 0;
            this.btnImportGraphic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportGraphic.Name = "btnImportGraphic";
            this.btnImportGraphic.Size = new System.Drawing.Size(198, 65);
            this.btnImportGraphic.TabIndex = 1;
            this.btnImportGraphic.Text = "Import";
            this.btnImportGraphic.UseVisualStyleBackColor = false;
            this.btnImportGraphic.Visible = false;
            this.btnImportGraphic.Click += new System.EventHandler(this.btnImportGraphic_Click);
            // 
            // grpElements
            // 
            this.grpElements.Controls.Add(this.pnlElementCommands);
            this.grpElements.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpElements.Name = "grpElements";
            this.grpElements.Size = new System.Drawing.Size(198, 65);
            this.grpElements.TabIndex = 2;
            this.grpElements.Visible = false;
            // 
            // pnlElementCommands
            // 
            this.pnlElementCommands.Controls.Add(this.btnAddText);
            this.pnlElementCommands.Controls.Add(this.btnAddImage);
            this.pnlElementCommands.Controls.Add(this.btnAddBorder);
            this.pnlElementCommands.Controls.Add(this.btnRemoveElement);
            this.pnlElementCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlElementCommands.Name = "pnlElementCommands";
            this.pnlElementCommands.TabIndex = 0;
            // 
            // btnAddText
            // 
            this.btnAddText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddText.Location = new System.Drawing.Point(3, 5);
            this.btnAddText.Name = "btnAddText";
            this.btnAddText.Size = new System.Drawing.Size(46, 55);
            this.btnAddText.TabIndex = 0;
            this.btnAddText.Click += new System.EventHandler(this.btnAddText_Click);
            // 
            // btnAddImage
            // 
            this.btnAddImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddImage.Location = new System.Drawing.Point(51, 5);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(46, 55);
            this.btnAddImage.TabIndex = 1;
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // btnAddBorder
            // 
            this.btnAddBorder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddBorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddBorder.Location = new System.Drawing.Point(99, 5);
            this.btnAddBorder.Name = "btnAddBorder";
            this.btnAddBorder.Size = new System.Drawing.Size(46, 55);
            this.btnAddBorder.TabIndex = 2;
            this.btnAddBorder.Click += new System.EventHandler(this.btnAddBorder_Click);
            // 
            // btnRemoveElement
            // 
            this.btnRemoveElement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRemoveElement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveElement.Location = new System.Drawing.Point(147, 5);
            this.btnRemoveElement.Name = "btnRemoveElement";
            this.btnRemoveElement.Size = new System.Drawing.Size(46, 55);
            this.btnRemoveElement.TabIndex = 3;
            this.btnRemoveElement.Click += new System.EventHandler(this.btnRemoveElement_Click);
            // 
            // pnlLeftBottom
            // 
            this.pnlLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLeftBottom.Name = "pnlLeftBottom";
            this.pnlLeftBottom.Size = new System.Drawing.Size(198, 15);
            this.pnlLeftBottom.TabIndex = 1;
            // 
            // pnlLeftTop
            // 
            this.pnlLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLeftTop.Name = "pnlLeftTop";
            this.pnlLeftTop.Size = new System.Drawing.Size(198, 16);
            this.pnlLeftTop.TabIndex = 0;
            // 
            // pnlSteps
            // 
            this.pnlSteps.Controls.Add(this.imgStep8);
            this.pnlSteps.Controls.Add(this.imgStep7);
            this.pnlSteps.Controls.Add(this.imgStep6);
            this.pnlSteps.Controls.Add(this.imgStep5);
            this.pnlSteps.Controls.Add(this.imgStep4);
            this.pnlSteps.Controls.Add(this.imgStep3);
            this.pnlSteps.Controls.Add(this.imgStep2);
            this.pnlSteps.Controls.Add(this.imgStep1);
            this.pnlSteps.Controls.Add(this.btnPrevious);
            this.pnlSteps.Controls.Add(this.btnNext);
            this.pnlSteps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSteps.Location = new System.Drawing.Point(0, 749);
            this.pnlSteps.Name = "pnlSteps";
            this.pnlSteps.Size = new System.Drawing.Size(1567, 133);
            this.pnlSteps.TabIndex = 25;
            // 
            // imgStep8 .. imgStep2 (imgStep1 follows in part 5)
            // 
            this.imgStep8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep8.Location = new System.Drawing.Point(1129, 8);
            this.imgStep8.Name = "imgStep8";
            this.imgStep8.Size = new System.Drawing.Size(117, 117);
            this.imgStep8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep8.TabIndex = 37;
            this.imgStep7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep7.Location = new System.Drawing.Point(1013, 8);
            this.imgStep7.Name = "imgStep7";
            this.imgStep7.Size = new System.Drawing.Size(117, 117);
            this.imgStep7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep7.TabIndex = 36;
            this.imgStep6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep6.Location = new System.Drawing.Point(897, 8);
            this.imgStep6.Name = "imgStep6";
            this.imgStep6.Size = new System.Drawing.Size(117, 117);
            this.imgStep6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep6.TabIndex = 35;
            this.imgStep5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep5.Location = new System.Drawing.Point(781, 8);
            this.imgStep5.Name = "imgStep5";
            this.imgStep5.Size = new System.Drawing.Size(117, 117);
            this.imgStep5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep5.TabIndex = 34;
            this.imgStep4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep4.Location = new System.Drawing.Point(665, 8);
            this.imgStep4.Name = "imgStep4";
            this.imgStep4.Size = new System.Drawing.Size(117, 117);
            this.imgStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep4.TabIndex = 33;
            this.imgStep3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep3.Location = new System.Drawing.Point(549, 8);
            this.imgStep3.Name = "imgStep3";
            this.imgStep3.Size = new System.Drawing.Size(117, 117);
            this.imgStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep3.TabIndex = 32;
            this.imgStep2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep2.Location = new System.Drawing.Point(433, 8);
            this.imgStep2.Name = "imgStep2";
            this.imgStep2.Size = new System.Drawing.Size(117, 117);
            this.imgStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep2.TabIndex = 31;
        }
    }
}
