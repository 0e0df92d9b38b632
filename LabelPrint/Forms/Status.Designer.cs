using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Aldevia.LabelPrint.Forms
{
  partial class Status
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
      this.lblInfo = new KryptonLabel();
      this.progressMain = new ProgressBar();
      this.pictureBox1 = new PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // lblInfo
      // 
      this.lblInfo.AutoSize = false;
      this.lblInfo.Location = new Point(5, 144);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new Size(409, 51);
      this.lblInfo.StateCommon.ShortText.Color1 = Color.Silver;
      this.lblInfo.StateCommon.ShortText.Color2 = Color.Black;
      this.lblInfo.StateCommon.ShortText.ColorStyle = PaletteColorStyle.Linear;
      this.lblInfo.StateCommon.ShortText.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lblInfo.StateCommon.ShortText.Hint = PaletteTextHint.AntiAlias;
      this.lblInfo.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
      this.lblInfo.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
      this.lblInfo.TabIndex = 1;
      this.lblInfo.UseWaitCursor = true;
      this.lblInfo.Values.Text = "Please Wait";
      // 
      // progressMain
      // 
      this.progressMain.Location = new Point(39, 257);
      this.progressMain.Margin = new Padding(0);
      this.progressMain.MarqueeAnimationSpeed = 0;
      this.progressMain.Name = "progressMain";
      this.progressMain.Size = new Size(341, 23);
      this.progressMain.Style = ProgressBarStyle.Continuous;
      this.progressMain.TabIndex = 2;
      this.progressMain.UseWaitCursor = true;
      this.progressMain.Value = 50;
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = Color.Transparent;
      this.pictureBox1.Image = Aldevia.LabelPrint.Properties.Resources.Wait;
      this.pictureBox1.Location = new Point(179, 221);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(66, 66);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 3;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.UseWaitCursor = true;
      // 
      // Status
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.LightGray;
      this.BackgroundImageLayout = ImageLayout.Center;
      this.ClientSize = new Size(425, 321);
      this.ControlBox = false;
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.progressMain);
      this.Controls.Add(this.lblInfo);
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Status";
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Please Wait";
      this.TopMost = true;
      this.TransparencyKey = Color.LightGray;
      this.UseWaitCursor = true;
      this.Load += new System.EventHandler(this.Status_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private KryptonLabel lblInfo;
    private ProgressBar progressMain;
    private PictureBox pictureBox1;
  }
}
