/*
 * Lays out step buttons, header and form, then resumes layout.
 */
namespace Aldevia.LabelPrint
{
    partial class frmMain
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            // 
            // imgStep1
            // 
            this.imgStep1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgStep1.Location = new System.Drawing.Point(317, 8);
            this.imgStep1.Name = "imgStep1";
            this.imgStep1.Size = new System.Drawing.Size(117, 117);
            // Centred, not auto-sized: Mono does not paint an auto-sized picture box.
            this.imgStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStep1.TabIndex = 30;
            this.imgStep1.TabStop = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevious.FlatAppearance.BorderSize = 0;
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.Color.White;
            this.btnPrevious.Location = new System.Drawing.Point(170, 1);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(152, 130);
            this.btnPrevious.TabIndex = 22;
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            this.btnPrevious.MouseEnter += new System.EventHandler(this.btnPrevious_MouseEnter);
            this.btnPrevious.MouseLeave += new System.EventHandler(this.btnPrevious_MouseLeave);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(1245, 1);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(152, 130);
            this.btnNext.TabIndex = 51;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.MouseEnter += new System.EventHandler(this.btnNext_MouseEnter);
            this.btnNext.MouseLeave += new System.EventHandler(this.btnNext_MouseLeave);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Silver;
            this.pnlHeader.Controls.Add(this.btnMinimise);
            this.pnlHeader.Controls.Add(this.btnExit);
            this.pnlHeader.Controls.Add(this.btnClearJob);
            this.pnlHeader.Controls.Add(this.btnSaveJob);
            this.pnlHeader.Controls.Add(this.imgLogo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1567, 66);
            this.pnlHeader.TabIndex = 16;
            this.pnlHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeader_Paint);
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            this.pnlHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseMove);
            this.pnlHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseUp);
            // 
            // btnMinimise
            // 
            this.btnMinimise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimise.AutoSize = true;
            this.btnMinimise.BackColor = System.Drawing.Color.Transparent;
            this.btnMinimise.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnMinimise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMinimise.Location = new System.Drawing.Point(1496, 9);
            this.btnMinimise.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinimise.Name = "btnMinimise";
            this.btnMinimise.Size = new System.Drawing.Size(31, 29);
            this.btnMinimise.TabIndex = 11;
            this.btnMinimise.TabStop = false;
            this.btnMinimise.UseMnemonic = false;
            this.btnMinimise.UseVisualStyleBackColor = false;
            this.btnMinimise.Click += new System.EventHandler(this.btnMinimise_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.AutoSize = true;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(1527, 9);
            this.btnExit.Margin = new System.Windows.Forms.Padding(0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(31, 29);
            this.btnExit.TabIndex = 10;
            this.btnExit.TabStop = false;
            this.btnExit.UseMnemonic = false;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClearJob
            // 
            this.btnClearJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearJob.BackColor = System.Drawing.Color.Transparent;
            this.btnClearJob.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearJob.BackgroundImage")));
            this.btnClearJob.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClearJob.FlatAppearance.BorderSize = 0;
            this.btnClearJob.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClearJob.Location = new System.Drawing.Point(1209, 5);
            this.btnClearJob.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearJob.Name = "btnClearJob";
            this.btnClearJob.Size = new System.Drawing.Size(141, 57);
            this.btnClearJob.TabIndex = 9;
            this.btnClearJob.UseMnemonic = false;
            this.btnClearJob.UseVisualStyleBackColor = false;
            this.btnClearJob.Visible = false;
            this.btnClearJob.Click += new System.EventHandler(this.btnClearJob_Click);
            // 
            // btnSaveJob
            // 
            this.btnSaveJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveJob.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveJob.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSaveJob.FlatAppearance.BorderSize = 0;
            this.btnSaveJob.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveJob.Location = new System.Drawing.Point(1350, 5);
            this.btnSaveJob.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveJob.Name = "btnSaveJob";
            this.btnSaveJob.Size = new System.Drawing.Size(141, 57);
            this.btnSaveJob.TabIndex = 8;
            this.btnSaveJob.UseMnemonic = false;
            this.btnSaveJob.UseVisualStyleBackColor = false;
            this.btnSaveJob.Visible = false;
            this.btnSaveJob.Click += new System.EventHandler(this.btnSaveJob_Click);
            // 
            // imgLogo
            // 
            this.imgLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgLogo.Location = new System.Drawing.Point(59, 15);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(240, 36);
            this.imgLogo.TabIndex = 7;
            this.imgLogo.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1567, 882);
            this.ControlBox = false;
            this.Controls.Add(this.trackOpacity);
            this.Controls.Add(this.pnlRightContainer);
            this.Controls.Add(this.pnlMiddleContainer);
            this.Controls.Add(this.pnlLeftContainer);
            this.Controls.Add(this.pnlSteps);
            this.Controls.Add(this.pnlPageReference);
            this.Controls.Add(this.pnlHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Label Print";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.pnlPageReference.ResumeLayout(false);
            this.pnlPageReference.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPreviousStepSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNextStepSmall)).EndInit();
            this.pnlRightContainer.ResumeLayout(false);
            this.pnlRightBack.ResumeLayout(false);
            this.pnlIgnore.ResumeLayout(false);
            this.grpBackground.ResumeLayout(false);
            this.grpBackground.PerformLayout();
            this.grpBorder.ResumeLayout(false);
            this.grpBorder.PerformLayout();
            this.pnlWelcome.ResumeLayout(false);
            this.pnlStepSubstrateRight.ResumeLayout(false);
            this.pnlStepPrintRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgProduction)).EndInit();
            this.pnlStepSizeRight.ResumeLayout(false);
            this.pnlStepOrientationRight.ResumeLayout(false);
            this.pnlStepBorderRight.ResumeLayout(false);
            this.pnlStepTemplateRight.ResumeLayout(false);
            this.pnlStepImageRight.ResumeLayout(false);
            this.pnlStepElementRight.ResumeLayout(false);
            this.pnlStepElementRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightCentre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightBottomRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightTopRight)).EndInit();
            this.pnlMiddleContainer.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgMiddleBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMiddleTop)).EndInit();
            this.pnlMiddleBack.ResumeLayout(false);
            this.grpText.ResumeLayout(false);
            this.grpText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFonts)).EndInit();
            this.grpMove.ResumeLayout(false);
            this.grpMove.PerformLayout();
            this.grpPanels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPrintAdjust.Panel)).EndInit();
            this.grpPrintAdjust.Panel.ResumeLayout(false);
            this.grpPrintAdjust.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrintAdjust)).EndInit();
            this.grpPrintAdjust.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStep7Options.Panel)).EndInit();
            this.grpStep7Options.Panel.ResumeLayout(false);
            this.grpStep7Options.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStep7Options)).EndInit();
            this.grpStep7Options.ResumeLayout(false);
            this.pnlLeftContainer.ResumeLayout(false);
            this.pnlLeftBackground.ResumeLayout(false);
            this.tblStepPrintLeft.ResumeLayout(false);
            this.pnlScrollAreaHolder.ResumeLayout(false);
            this.pnlLeftScrollArea.ResumeLayout(false);
            this.pnlLeftScrollArea.PerformLayout();
            this.grpElements.ResumeLayout(false);
            this.pnlElementCommands.ResumeLayout(false);
            this.pnlSteps.ResumeLayout(false);
            this.pnlSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
