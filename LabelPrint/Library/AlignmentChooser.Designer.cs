namespace Aldevia.LabelPrint.Library
{
    partial class AlignmentChooser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTL = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTC = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTR = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnCR = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnCC = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnCL = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnBR = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnBC = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnBL = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.SuspendLayout();
            // 
            // btnTL
            // 
            this.btnTL.AutoSize = true;
            this.btnTL.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnTL.Location = new System.Drawing.Point(4, 3);
            this.btnTL.Name = "btnTL";
            this.btnTL.Size = new System.Drawing.Size(51, 51);
            this.btnTL.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnTL.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnTL.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnTL.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnTL.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnTL.StateCommon.Border.Rounding = 5;
            this.btnTL.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnTL.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnTL.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTL.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnTL.TabIndex = 16;
            this.btnTL.UseMnemonic = false;
            this.btnTL.Values.Text = "";
            this.btnTL.CheckedChanged += new System.EventHandler(this.btnTL_CheckedChanged);
            // 
            // btnTC
            // 
            this.btnTC.AutoSize = true;
            this.btnTC.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnTC.Location = new System.Drawing.Point(61, 3);
            this.btnTC.Name = "btnTC";
            this.btnTC.Size = new System.Drawing.Size(51, 51);
            this.btnTC.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnTC.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnTC.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnTC.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnTC.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnTC.StateCommon.Border.Rounding = 5;
            this.btnTC.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnTC.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnTC.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTC.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnTC.TabIndex = 17;
            this.btnTC.UseMnemonic = false;
            this.btnTC.Values.Text = "";
            this.btnTC.CheckedChanged += new System.EventHandler(this.btnTC_CheckedChanged);
            // 
            // btnTR
            // 
            this.btnTR.AutoSize = true;
            this.btnTR.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnTR.Location = new System.Drawing.Point(118, 3);
            this.btnTR.Name = "btnTR";
            this.btnTR.Size = new System.Drawing.Size(51, 51);
            this.btnTR.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnTR.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnTR.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnTR.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnTR.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnTR.StateCommon.Border.Rounding = 5;
            this.btnTR.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnTR.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnTR.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTR.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnTR.TabIndex = 18;
            this.btnTR.UseMnemonic = false;
            this.btnTR.Values.Text = "";
            this.btnTR.CheckedChanged += new System.EventHandler(this.btnTR_CheckedChanged);
            // 
            // btnCR
            // 
            this.btnCR.AutoSize = true;
            this.btnCR.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnCR.Location = new System.Drawing.Point(118, 60);
            this.btnCR.Name = "btnCR";
            this.btnCR.Size = new System.Drawing.Size(51, 51);
            this.btnCR.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnCR.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnCR.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnCR.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnCR.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCR.StateCommon.Border.Rounding = 5;
            this.btnCR.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnCR.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnCR.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCR.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnCR.TabIndex = 21;
            this.btnCR.UseMnemonic = false;
            this.btnCR.Values.Text = "";
            this.btnCR.CheckedChanged += new System.EventHandler(this.btnCR_CheckedChanged);
            // 
            // btnCC
            // 
            this.btnCC.AutoSize = true;
            this.btnCC.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnCC.Location = new System.Drawing.Point(61, 60);
            this.btnCC.Name = "btnCC";
            this.btnCC.Size = new System.Drawing.Size(51, 51);
            this.btnCC.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnCC.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnCC.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnCC.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnCC.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCC.StateCommon.Border.Rounding = 5;
            this.btnCC.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnCC.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnCC.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCC.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnCC.TabIndex = 20;
            this.btnCC.UseMnemonic = false;
            this.btnCC.Values.Text = "";
            this.btnCC.CheckedChanged += new System.EventHandler(this.btnCC_CheckedChanged);
            // 
            // btnCL
            // 
            this.btnCL.AutoSize = true;
            this.btnCL.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnCL.Location = new System.Drawing.Point(4, 60);
            this.btnCL.Name = "btnCL";
            this.btnCL.Size = new System.Drawing.Size(51, 51);
            this.btnCL.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnCL.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnCL.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnCL.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnCL.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCL.StateCommon.Border.Rounding = 5;
            this.btnCL.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnCL.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnCL.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCL.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnCL.TabIndex = 19;
            this.btnCL.UseMnemonic = false;
            this.btnCL.Values.Text = "";
            this.btnCL.CheckedChanged += new System.EventHandler(this.btnCL_CheckedChanged);
            // 
            // btnBR
            // 
            this.btnBR.AutoSize = true;
            this.btnBR.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnBR.Location = new System.Drawing.Point(118, 117);
            this.btnBR.Name = "btnBR";
            this.btnBR.Size = new System.Drawing.Size(51, 51);
            this.btnBR.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnBR.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnBR.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnBR.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBR.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnBR.StateCommon.Border.Rounding = 5;
            this.btnBR.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnBR.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBR.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBR.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnBR.TabIndex = 24;
            this.btnBR.UseMnemonic = false;
            this.btnBR.Values.Text = "";
            this.btnBR.CheckedChanged += new System.EventHandler(this.btnBR_CheckedChanged);
            // 
            // btnBC
            // 
            this.btnBC.AutoSize = true;
            this.btnBC.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnBC.Location = new System.Drawing.Point(61, 117);
            this.btnBC.Name = "btnBC";
            this.btnBC.Size = new System.Drawing.Size(51, 51);
            this.btnBC.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnBC.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnBC.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnBC.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBC.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnBC.StateCommon.Border.Rounding = 5;
            this.btnBC.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnBC.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBC.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBC.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnBC.TabIndex = 23;
            this.btnBC.UseMnemonic = false;
            this.btnBC.Values.Text = "";
            this.btnBC.CheckedChanged += new System.EventHandler(this.btnBC_CheckedChanged);
            // 
            // btnBL
            // 
            this.btnBL.AutoSize = true;
            this.btnBL.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.btnBL.Location = new System.Drawing.Point(4, 117);
            this.btnBL.Name = "btnBL";
            this.btnBL.Size = new System.Drawing.Size(51, 51);
            this.btnBL.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnBL.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnBL.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnBL.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBL.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnBL.StateCommon.Border.Rounding = 5;
            this.btnBL.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.btnBL.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnBL.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBL.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnBL.TabIndex = 22;
            this.btnBL.UseMnemonic = false;
            this.btnBL.Values.Text = "";
            this.btnBL.CheckedChanged += new System.EventHandler(this.btnBL_CheckedChanged);
            // 
            // AlignmentChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnBR);
            this.Controls.Add(this.btnBC);
            this.Controls.Add(this.btnBL);
            this.Controls.Add(this.btnCR);
            this.Controls.Add(this.btnCC);
            this.Controls.Add(this.btnCL);
            this.Controls.Add(this.btnTR);
            this.Controls.Add(this.btnTC);
            this.Controls.Add(this.btnTL);
            this.DoubleBuffered = true;
            this.Name = "AlignmentChooser";
            this.Size = new System.Drawing.Size(175, 173);
            this.Load += new System.EventHandler(this.AlignmentChooser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnTL;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnTC;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnTR;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCR;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCC;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCL;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnBR;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnBC;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnBL;
    }
}
