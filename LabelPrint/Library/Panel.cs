/*
 * A panel that paints itself with double buffering to avoid flicker, and can centre itself within
 * its parent's client area.
 */
using System.Windows.Forms;

namespace Aldevia.LabelPrint.Library
{
    public class Panel : System.Windows.Forms.Panel
    {
        public Panel()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.UserPaint, true);
        }

        public void CentreToParent()
        {
            if (this.Parent == null) return;

            // Centre the panel in its parent: a 100-wide panel in a 300-wide client area gets X =
            // (300 - 100) / 2 = 100.
            this.SetBounds((this.Parent.ClientSize.Width - this.Width) / 2, (this.Parent.ClientSize.Height - this.Height) / 2, this.Width, this.Height);
        }

    }
}
