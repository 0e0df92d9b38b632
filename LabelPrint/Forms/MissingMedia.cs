/*
 * Builds a fixed-size dialog in code with a heading label, a read-only scrolling text box and a
 * Close button. The caller fills it through SetMessage before showing it. The button carries
 * DialogResult.OK, so a click ends a modal showing with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Aldevia.LabelPrint.Forms
{
    /// <summary>
    /// Lists the sizes the default printer has no paper for. When no size at all is usable it
    /// says so, as the program closes after it.
    /// </summary>
    public class MissingMedia : Form
    {
        private KryptonLabel lblInfo;
        private KryptonTextBox txtSizes;
        private KryptonButton btnClose;

        public MissingMedia()
        {
            lblInfo = new KryptonLabel { AutoSize = false, Location = new Point(10, 10), Size = new Size(460, 40) };
            txtSizes = new KryptonTextBox { Location = new Point(10, 55), Size = new Size(460, 200), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = "txtSizes" };
            // Setting DialogResult on the button is enough to close the form when it is shown with
            // ShowDialog; no click handler is needed.
            btnClose = new KryptonButton { Location = new Point(370, 265), Size = new Size(100, 30), DialogResult = DialogResult.OK, Name = "btnClose" };
            btnClose.Values.Text = Resources.stringClose;
            Controls.AddRange(new Control[] { lblInfo, txtSizes, btnClose });
            AcceptButton = btnClose;
            ActiveControl = btnClose;
            ClientSize = new Size(480, 305);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.stringApplicationTitle;
        }

        public void SetMessage(string text, bool noUsableSize)
        {
            // The flag only picks the heading text; the given list is shown in the box either way.
            lblInfo.Values.Text = noUsableSize ? Resources.stringNoSizes : Resources.stringMissingMedia;
            txtSizes.Text = text;
        }
    }
}
