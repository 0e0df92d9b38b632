using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Aldevia.LabelPrint.Forms
{
  partial class Save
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.txtName = new KryptonTextBox();
      this.lblName = new Label();
      this.txtDescription = new KryptonTextBox();
      this.lblDescription = new Label();
      this.btnSave = new Button();
      this.btnClose = new Button();
      this.errorProvider1 = new ErrorProvider(this.components);
      this.lblSection = new Label();
      this.txtSection = new KryptonComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSection)).BeginInit();
      this.SuspendLayout();
      // 
      // txtName
      // 
      this.txtName.Location = new Point(144, 161);
      this.txtName.MaxLength = 100;
      this.txtName.Name = "txtName";
      this.txtName.Size = new Size(243, 30);
      this.txtName.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
      this.txtName.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
      this.txtName.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.AntiAlias;
      this.txtName.StateCommon.Border.Rounding = 5;
      this.txtName.StateCommon.Content.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.txtName.TabIndex = 3;
      this.txtName.UseMnemonic = false;
      // 
      // lblName
      // The labels are 20 high, not 18: Mono leaves out a line of text taller than its label.
      // 
      this.lblName.BackColor = Color.Transparent;
      this.lblName.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lblName.Location = new Point(13, 167);
      this.lblName.Name = "lblName";
      this.lblName.Size = new Size(125, 20);
      this.lblName.TabIndex = 2;
      this.lblName.Text = "Name";
      this.lblName.TextAlign = ContentAlignment.MiddleRight;
      // 
      // txtDescription
      // 
      this.txtDescription.AcceptsReturn = true;
      this.txtDescription.AcceptsTab = true;
      this.txtDescription.Location = new Point(144, 197);
      this.txtDescription.MaxLength = 100;
      this.txtDescription.Multiline = true;
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new Size(243, 55);
      this.txtDescription.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
      this.txtDescription.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
      this.txtDescription.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.AntiAlias;
      this.txtDescription.StateCommon.Border.Rounding = 5;
      this.txtDescription.StateCommon.Content.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.txtDescription.TabIndex = 5;
      this.txtDescription.UseMnemonic = false;
      // 
      // lblDescription
      // 
      this.lblDescription.BackColor = Color.Transparent;
      this.lblDescription.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lblDescription.Location = new Point(13, 197);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new Size(125, 20);
      this.lblDescription.TabIndex = 4;
      this.lblDescription.Text = "Description";
      this.lblDescription.TextAlign = ContentAlignment.MiddleRight;
      // 
      // btnSave
      // 
      this.btnSave.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnSave.Location = new Point(254, 258);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new Size(125, 42);
      this.btnSave.TabIndex = 7;
      this.btnSave.Text = "Save";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = DialogResult.Cancel;
      this.btnClose.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnClose.Location = new Point(43, 258);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(125, 42);
      this.btnClose.TabIndex = 6;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      // 
      // errorProvider1
      // 
      this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      this.errorProvider1.ContainerControl = this;
      // 
      // lblSection
      // 
      this.lblSection.BackColor = Color.Transparent;
      this.lblSection.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lblSection.Location = new Point(13, 130);
      this.lblSection.Name = "lblSection";
      this.lblSection.Size = new Size(125, 20);
      this.lblSection.TabIndex = 0;
      this.lblSection.Text = "Section";
      this.lblSection.TextAlign = ContentAlignment.MiddleRight;
      // 
      // txtSection
      // 
      this.txtSection.DropBackStyle = PaletteBackStyle.ButtonAlternate;
      this.txtSection.DropDownWidth = 271;
      this.txtSection.Location = new Point(144, 124);
      this.txtSection.Name = "txtSection";
      this.txtSection.Size = new Size(243, 31);
      this.txtSection.StateCommon.ComboBox.Border.Color1 = Color.FromArgb(23, 106, 153);
      this.txtSection.StateCommon.ComboBox.Border.DrawBorders = PaletteDrawBorders.All;
      this.txtSection.StateCommon.ComboBox.Border.Rounding = 5;
      this.txtSection.StateCommon.ComboBox.Content.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.txtSection.StateCommon.ComboBox.Content.Padding = new Padding(2);
      this.txtSection.StateCommon.Item.Content.ShortText.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.txtSection.TabIndex = 1;
      // 
      // Save
      // 
      this.AcceptButton = this.btnSave;
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.DimGray;
      this.BackgroundImageLayout = ImageLayout.Center;
      this.CancelButton = this.btnClose;
      this.ClientSize = new Size(422, 318);
      this.Controls.Add(this.txtSection);
      this.Controls.Add(this.lblSection);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.txtDescription);
      this.Controls.Add(this.lblName);
      this.Controls.Add(this.txtName);
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = "Save";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Save";
      this.TransparencyKey = Color.DimGray;
      this.Load += new System.EventHandler(this.Save_Load);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSection)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private KryptonTextBox txtName;
    private Label lblName;
    private KryptonTextBox txtDescription;
    private Label lblDescription;
    private Button btnSave;
    private Button btnClose;
    private ErrorProvider errorProvider1;
    private KryptonComboBox txtSection;
    private Label lblSection;
  }
}
