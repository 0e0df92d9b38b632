namespace Aldevia.LabelPrint.Forms
{
	partial class Load
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnLoad;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtNameFilter;
		private ComponentFactory.Krypton.Toolkit.KryptonListBox lstFiles;
		private System.Windows.Forms.Panel pnlDescription;
		private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblDescription;
		private System.Windows.Forms.PictureBox imgPreview;
		private System.Windows.Forms.Timer tmrLoad;
		private System.Windows.Forms.Button btnDelete;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox lstSections;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.components = new System.ComponentModel.Container();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.txtNameFilter = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lstFiles = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
			this.pnlDescription = new System.Windows.Forms.Panel();
			this.lblDescription = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.imgPreview = new System.Windows.Forms.PictureBox();
			this.tmrLoad = new System.Windows.Forms.Timer(this.components);
			this.btnDelete = new System.Windows.Forms.Button();
			this.lstSections = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.pnlDescription.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstSections)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(18, 261);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(125, 42);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Enabled = false;
			this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLoad.Location = new System.Drawing.Point(280, 261);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(125, 42);
			this.btnLoad.TabIndex = 8;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// txtNameFilter
			// 
			this.txtNameFilter.Location = new System.Drawing.Point(5, 130);
			this.txtNameFilter.Name = "txtNameFilter";
			this.txtNameFilter.Size = new System.Drawing.Size(203, 24);
			this.txtNameFilter.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.txtNameFilter.StateCommon.Border.Rounding = 5;
			this.txtNameFilter.TabIndex = 10;
			this.txtNameFilter.TextChanged += new System.EventHandler(this.txtNameFilter_TextChanged);
			// 
			// lstFiles
			// 
			this.lstFiles.Location = new System.Drawing.Point(5, 160);
			this.lstFiles.Name = "lstFiles";
			this.lstFiles.Size = new System.Drawing.Size(203, 91);
			this.lstFiles.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.lstFiles.StateCommon.Border.Rounding = 5;
			this.lstFiles.StateCommon.Item.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstFiles.TabIndex = 11;
			this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
			// 
			// pnlDescription
			// 
			this.pnlDescription.AutoScroll = true;
			this.pnlDescription.BackColor = System.Drawing.Color.Transparent;
			this.pnlDescription.Controls.Add(this.lblDescription);
			this.pnlDescription.Location = new System.Drawing.Point(214, 99);
			this.pnlDescription.Name = "pnlDescription";
			this.pnlDescription.Size = new System.Drawing.Size(200, 65);
			this.pnlDescription.TabIndex = 12;
			// 
			// lblDescription
			// 
			this.lblDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
			this.lblDescription.Location = new System.Drawing.Point(0, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(0, 15);
			// 
			// imgPreview
			// 
			this.imgPreview.BackColor = System.Drawing.Color.Transparent;
			this.imgPreview.Location = new System.Drawing.Point(214, 160);
			this.imgPreview.Name = "imgPreview";
			this.imgPreview.Size = new System.Drawing.Size(200, 91);
			this.imgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.imgPreview.TabIndex = 13;
			this.imgPreview.TabStop = false;
			// 
			// tmrLoad
			// 
			this.tmrLoad.Interval = 200;
			this.tmrLoad.Tick += new System.EventHandler(this.tmrLoad_Tick);
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Location = new System.Drawing.Point(149, 261);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(125, 42);
			this.btnDelete.TabIndex = 14;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// lstSections
			// 
			this.lstSections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstSections.DropDownWidth = 250;
			this.lstSections.Location = new System.Drawing.Point(5, 99);
			this.lstSections.MaxDropDownItems = 15;
			this.lstSections.Name = "lstSections";
			this.lstSections.Size = new System.Drawing.Size(203, 25);
			this.lstSections.Sorted = true;
			this.lstSections.StateCommon.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.lstSections.StateCommon.ComboBox.Border.Rounding = 5;
			this.lstSections.TabIndex = 15;
			this.lstSections.SelectedIndexChanged += new System.EventHandler(this.lstSections_SelectedIndexChanged);
			// 
			// Load
			// 
			this.AcceptButton = this.btnLoad;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(422, 318);
			this.Controls.Add(this.lstSections);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.imgPreview);
			this.Controls.Add(this.pnlDescription);
			this.Controls.Add(this.lstFiles);
			this.Controls.Add(this.txtNameFilter);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnLoad);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Load";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Load";
			this.TransparencyKey = System.Drawing.Color.Gainsboro;
			this.Load += new System.EventHandler(this.Load_Load);
			this.pnlDescription.ResumeLayout(false);
			this.pnlDescription.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstSections)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
