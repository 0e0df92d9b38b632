/*
 * Borderless, topmost wait window that callers update through SetInformation. On load it is sized
 * and shaped to the shared background bitmap.
 */
using Configuration = Aldevia.LabelPrint.Library.Configuration;

namespace Aldevia.LabelPrint.Forms
{
  using System.Drawing;
  using System.Windows.Forms;

  public partial class Status : Form
  {

    public Status()
    {
      InitializeComponent();
    }

    private void kryptonPanel_Paint(object sender, PaintEventArgs e)
    {
      Visible = true;
    }

    public void SetInformation(string Text, int Percent)
    {
      lblInfo.Text = Text;
      // A negative percent hides the bar and shows the wait image instead. Other values are
      // clamped, so 150 shows as 100.
      progressMain.Visible = (Percent >= 0);
      pictureBox1.Visible = (Percent < 0);
      progressMain.Value = (Percent < 0) ? 0 : ( Percent > 100 ) ? 100 : Percent;
      // Pending messages are processed so the update shows while the caller is still busy.
      Application.DoEvents();
      Refresh();
    }

    private void Status_Load(object sender, System.EventArgs e)
    {
        Size = Resources.bitmapBoxBackground.Size;
        BackgroundImage = Resources.bitmapBoxBackground;
        Region = Configuration.BoxBackgroundRegion;
    }
  }
}
