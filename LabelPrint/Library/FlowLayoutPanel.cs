/*
 * A FlowLayoutPanel that paints itself with optimized double buffering and all painting in
 * WM_PAINT, to reduce flicker.
 */
using System.Windows.Forms;

namespace Aldevia.LabelPrint.Library
{
    public class FlowLayoutPanel : System.Windows.Forms.FlowLayoutPanel
    {
        public FlowLayoutPanel()
            : base()
        {
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
