/*
 * Makes nine check buttons in a three-by-three grid act as one choice among nine alignment values.
 * The SelectedAlignment setter is the only place the buttons are synced: it checks the matching
 * button and unchecks the rest. While it runs, a flag stops the change event. Each button handler
 * calls that setter and then raises SelectedAlignmentChanged. So the host hears only about clicks,
 * never about values it assigned itself.
 */
using System;
using System.Windows.Forms;

namespace Aldevia.LabelPrint.Library
{
    public partial class AlignmentChooser : UserControl
    {
        /// <summary>
        /// The stored choice. Buttons only show it once the setter has run.
        /// </summary>
        private Alignment _selectedAlignment = Alignment.CentreCentre;
        /// <summary>
        /// True while the setter is updating buttons. OnSelectedAlignmentChanged reads it to stay
        /// silent.
        /// </summary>
        private bool _stopEvents = false;

        public AlignmentChooser()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // SupportsTransparentBackColor must be set before InitializeComponent assigns a
            // transparent BackColor. WinForms rejects that colour on a control without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.BorderStyle = BorderStyle.FixedSingle;

            InitializeComponent();

            // Images are set after InitializeComponent because the buttons do not exist before it.
            btnTL.Values.Image = Resources.bitmapTL;
            btnTC.Values.Image = Resources.bitmapTC;
            btnTR.Values.Image = Resources.bitmapTR;
            btnCR.Values.Image = Resources.bitmapCR;
            btnCC.Values.Image = Resources.bitmapCC;
            btnCL.Values.Image = Resources.bitmapCL;
            btnBL.Values.Image = Resources.bitmapBL;
            btnBC.Values.Image = Resources.bitmapBC;
            btnBR.Values.Image = Resources.bitmapBR;
        }

        public Alignment SelectedAlignment
        {
            get { return _selectedAlignment; }
            set
            {
                // Saves the old flag instead of later clearing it. Checking a button here fires
                // its handler, which calls this setter again. The nested call then restores true,
                // not false, and the outer call stays silent.
                bool stopEvents = _stopEvents;
                _stopEvents = true;
                // The finally restores the flag even if a Checked assignment throws, so later picks
                // still notify the host, and a button checked here stays silent.
                try
                {
                    // For example, BottomRight checks only btnBR and unchecks the other eight. A
                    // value outside the nine leaves every button unchecked.
                    _selectedAlignment = value;
                    btnTL.Checked = (value == Alignment.TopLeft);
                    btnTC.Checked = (value == Alignment.TopCentre);
                    btnTR.Checked = (value == Alignment.TopRight);
                    btnCL.Checked = (value == Alignment.CentreLeft);
                    btnCC.Checked = (value == Alignment.CentreCentre);
                    btnCR.Checked = (value == Alignment.CentreRight);
                    btnBL.Checked = (value == Alignment.BottomLeft);
                    btnBC.Checked = (value == Alignment.BottomCentre);
                    btnBR.Checked = (value == Alignment.BottomRight);
                }
                finally
                {
                    _stopEvents = stopEvents;
                }
            }
        }

        private void AlignmentChooser_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised only after a user pick. Assigning SelectedAlignment from code does not raise it.
        /// </summary>
        public event EventHandler SelectedAlignmentChanged;
        private void OnSelectedAlignmentChanged()
        {
            if (_stopEvents)
                return;
            SelectedAlignmentChanged?.Invoke(this, new EventArgs());
        }

        private void btnTL_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that became checked acts. Its setter call unchecks the rest and
            // restores the flag before the event is raised.
            if (btnTL.Checked) { SelectedAlignment = Alignment.TopLeft; OnSelectedAlignmentChanged(); }
        }

        private void btnTC_CheckedChanged(object sender, EventArgs e)
        {
            if (btnTC.Checked) { SelectedAlignment = Alignment.TopCentre; OnSelectedAlignmentChanged(); }
        }

        private void btnTR_CheckedChanged(object sender, EventArgs e)
        {
            if (btnTR.Checked) { SelectedAlignment = Alignment.TopRight; OnSelectedAlignmentChanged(); }
        }

        private void btnCL_CheckedChanged(object sender, EventArgs e)
        {
            if (btnCL.Checked) { SelectedAlignment = Alignment.CentreLeft; OnSelectedAlignmentChanged(); }
        }

        private void btnCC_CheckedChanged(object sender, EventArgs e)
        {
            if (btnCC.Checked) { SelectedAlignment = Alignment.CentreCentre; OnSelectedAlignmentChanged(); }
        }

        private void btnCR_CheckedChanged(object sender, EventArgs e)
        {
            if (btnCR.Checked) { SelectedAlignment = Alignment.CentreRight; OnSelectedAlignmentChanged(); }
        }

        private void btnBL_CheckedChanged(object sender, EventArgs e)
        {
            if (btnBL.Checked) { SelectedAlignment = Alignment.BottomLeft; OnSelectedAlignmentChanged(); }
        }

        private void btnBC_CheckedChanged(object sender, EventArgs e)
        {
            if (btnBC.Checked) { SelectedAlignment = Alignment.BottomCentre; OnSelectedAlignmentChanged(); }
        }

        private void btnBR_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as btnTL. Each handler maps one button to one alignment value.
            if (btnBR.Checked) { SelectedAlignment = Alignment.BottomRight; OnSelectedAlignmentChanged(); }
        }
    }
}
