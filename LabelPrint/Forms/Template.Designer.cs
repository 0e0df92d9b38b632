namespace Aldevia.LabelPrint.Forms
{
    partial class Template
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.lstSections = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lstItems = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.lblDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.imgPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.lstSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(18, 263);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(125, 42);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnLoad
            // 
            this.btnLoad.Enabled = false;
            this.btnLoad.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(280, 263);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(125, 42);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lstSections
            // 
            this.lstSections.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.lstSections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSections.DropDownWidth = 300;
            this.lstSections.Location = new System.Drawing.Point(18, 98);
            this.lstSections.Name = "lstSections";
            this.lstSections.Size = new System.Drawing.Size(190, 25);
            this.lstSections.StateCommon.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.lstSections.StateCommon.ComboBox.Border.Rounding = 5;
            this.lstSections.StateCommon.ComboBox.Content.Padding = new System.Windows.Forms.Padding(-1, 5, -1, 5);
            this.lstSections.StateCommon.Item.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.lstSections.StateCommon.Item.Border.Rounding = 5;
            this.lstSections.StateCommon.Item.Content.Padding = new System.Windows.Forms.Padding(-1, 5, -1, 5);
            this.lstSections.TabIndex = 12;
            this.lstSections.SelectedIndexChanged += new System.EventHandler(this.lstSections_SelectedIndexChanged);
            // 
            // lstItems
            // 
            this.lstItems.Location = new System.Drawing.Point(18, 132);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(190, 125);
            this.lstItems.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.lstItems.StateCommon.Border.Rounding = 5;
            this.lstItems.StateCommon.Item.Content.Padding = new System.Windows.Forms.Padding(-1, 5, -1, 5);
            this.lstItems.TabIndex = 13;
            this.lstItems.SelectedIndexChanged += new System.EventHandler(this.lstItems_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Location = new System.Drawing.Point(215, 98);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(190, 48);
            this.lblDescription.StateNormal.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.lblDescription.TabIndex = 14;
            this.lblDescription.Values.Text = "";
            // 
            // imgPreview
            // 
            this.imgPreview.Location = new System.Drawing.Point(215, 143);
            this.imgPreview.Name = "imgPreview";
            this.imgPreview.Size = new System.Drawing.Size(190, 114);
            this.imgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPreview.TabIndex = 15;
            this.imgPreview.TabStop = false;
            // 
            // Template
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(422, 318);
            this.ControlBox = false;
            this.Controls.Add(this.imgPreview);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lstItems);
            this.Controls.Add(this.lstSections);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoad);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Template";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Template";
            this.Load += new System.EventHandler(this.Template_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPreview)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnLoad;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox lstSections;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox lstItems;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDescription;
        private System.Windows.Forms.PictureBox imgPreview;
    }
}
