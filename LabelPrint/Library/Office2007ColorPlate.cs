/*
 * A focusable control that paints a fixed grid of fifty colour swatches, an optional "no colour"
 * strip above them and a "More colours" strip below. OnMouseUp maps the click point to one of
 * these areas through the same bounds helpers that OnPaint uses. A swatch or no-colour click goes
 * through ChooseColour, which repaints and raises SelectedColorChanged. A More colours click lends
 * the current colour to the host's handler and keeps the result only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aldevia.LabelPrint.Library
{
    /// <summary>
    /// A drop-down palette of colour swatches. Clicking a swatch sets SelectedColor and raises
    /// SelectedColorChanged; "More colours" asks the host through ColorPaletteSelected, and only an
    /// OK answer takes the colour it hands back. The swatches are painted, not child controls, so
    /// the plate keeps the focus while it is open.
    /// </summary>
    public class Office2007ColorPlate : Control
    {
        /// <summary>
        /// The colour passes by ref: OnMouseUp hands in a copy of the current selection, and the
        /// host may change it before returning.
        /// </summary>
        public delegate DialogResult ColorPaletteSelectedHandler(ref Color color);

        public event EventHandler SelectedColorChanged;
        public event ColorPaletteSelectedHandler ColorPaletteSelected;

        /// <summary>
        /// Pixel sizes: swatch side, spacing between swatches, swatches per row, and the height of
        /// each text strip.
        /// </summary>
        private const int Swatch = 18, Gap = 4, Columns = 10, TextRow = 24;

        /// <summary>
        /// Ten colours per row; Rows uses integer division and counts only whole rows, here 50 / 10
        /// = 5.
        /// </summary>
        private static readonly Color[] _colours = new Color[]
        {
            Color.White, Color.Black, Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125), Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70),
            Color.FromArgb(242, 242, 242), Color.FromArgb(127, 127, 127), Color.FromArgb(221, 217, 195), Color.FromArgb(198, 217, 240), Color.FromArgb(219, 229, 241), Color.FromArgb(242, 220, 219), Color.FromArgb(235, 241, 221), Color.FromArgb(229, 224, 236), Color.FromArgb(219, 238, 243), Color.FromArgb(253, 234, 218),
            Color.FromArgb(216, 216, 216), Color.FromArgb(89, 89, 89), Color.FromArgb(196, 189, 151), Color.FromArgb(141, 179, 226), Color.FromArgb(184, 204, 228), Color.FromArgb(229, 185, 183), Color.FromArgb(215, 227, 188), Color.FromArgb(204, 193, 217), Color.FromArgb(183, 221, 232), Color.FromArgb(251, 213, 181),
            Color.FromArgb(165, 165, 165), Color.FromArgb(38, 38, 38), Color.FromArgb(73, 68, 41), Color.FromArgb(15, 36, 62), Color.FromArgb(36, 64, 97), Color.FromArgb(99, 36, 35), Color.FromArgb(79, 97, 40), Color.FromArgb(63, 49, 81), Color.FromArgb(32, 88, 103), Color.FromArgb(151, 72, 6),
            Color.FromArgb(192, 0, 0), Color.Red, Color.FromArgb(255, 192, 0), Color.Yellow, Color.FromArgb(146, 208, 80), Color.FromArgb(0, 176, 80), Color.FromArgb(0, 176, 240), Color.FromArgb(0, 112, 192), Color.FromArgb(0, 32, 96), Color.FromArgb(112, 48, 160)
        };

        /// <summary>
        /// Black matches the second swatch, so that swatch is outlined from the start.
        /// </summary>
        private Color _selectedColor = Color.Black;
        private bool _showNoColour;

        public Office2007ColorPlate()
        {
            // Selectable lets the plate take the focus; the other styles route all drawing through
            // OnPaint into a back buffer to avoid flicker.
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Font = new Font(FontFamily.GenericSansSerif, 9f);
            UpdateSize();
        }

        public Color SelectedColor
        {
            get { return _selectedColor; }
            // Only repaints; the change event is raised by ChooseColour, not here.
            set { _selectedColor = value; Invalidate(); }
        }

        /// <summary>
        /// Adds a "no colour" choice, which selects Color.Transparent.
        /// </summary>
        public bool ShowNoColour
        {
            get { return _showNoColour; }
            // The no-colour strip changes where the swatches start, so the height is recomputed.
            set { _showNoColour = value; UpdateSize(); }
        }

        private int SwatchTop { get { return _showNoColour ? TextRow : Gap; } }

        private int Rows { get { return _colours.Length / Columns; } }

        private void UpdateSize()
        {
            // Each cell adds a trailing gap, so width is 4 + 10 × 22 = 224 and height is 4 + 5 ×
            // 22 + 24 = 138, or 158 with the no-colour strip.
            Size = new System.Drawing.Size(Gap + Columns * (Swatch + Gap), SwatchTop + Rows * (Swatch + Gap) + TextRow);
            Invalidate();
        }

        private Rectangle SwatchBounds(int Index)
        {
            // For example, index 13 lies in column 3, row 1, giving x = 4 + 3 × 22 = 70 and y =
            // SwatchTop + 22.
            return new Rectangle(Gap + (Index % Columns) * (Swatch + Gap), SwatchTop + (Index / Columns) * (Swatch + Gap), Swatch, Swatch);
        }

        private Rectangle NoColourBounds { get { return new Rectangle(0, 0, Width, TextRow); } }

        private Rectangle MoreColoursBounds { get { return new Rectangle(0, Height - TextRow, Width, TextRow); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // One is taken off the width and height because a pen rectangle covers its right and
            // bottom edge pixels.
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            if (_showNoColour)
            {
                // Any fully transparent selection counts as "no colour" and highlights the strip.
                if (_selectedColor.A == 0)
                    e.Graphics.FillRectangle(Brushes.LightSteelBlue, Rectangle.Inflate(NoColourBounds, -2, -2));
                TextRenderer.DrawText(e.Graphics, Resources.stringNoColour, Font, NoColourBounds, Color.Black);
            }
            for (int i = 0; i < _colours.Length; i++)
            {
                Rectangle r = SwatchBounds(i);
                using (var brush = new SolidBrush(_colours[i]))
                    e.Graphics.FillRectangle(brush, r);
                // Comparing ToArgb values lets a named colour match an equal FromArgb value, which
                // plain Color equality would not.
                e.Graphics.DrawRectangle(_colours[i].ToArgb() == _selectedColor.ToArgb() ? Pens.OrangeRed : Pens.DarkGray, r);
            }
            TextRenderer.DrawText(e.Graphics, Resources.stringMoreColours, Font, MoreColoursBounds, Color.Black);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The More colours strip is tested first, then the no-colour strip, then the swatches;
            // clicks in the gaps do nothing.
            if (MoreColoursBounds.Contains(e.Location))
            {
                Color colour = _selectedColor;
                // With no handler attached, the click leaves the selection unchanged.
                if (ColorPaletteSelected != null && ColorPaletteSelected(ref colour) == DialogResult.OK)
                    ChooseColour(colour);
                return;
            }
            if (_showNoColour && NoColourBounds.Contains(e.Location))
            {
                ChooseColour(Color.Transparent);
                return;
            }
            for (int i = 0; i < _colours.Length; i++)
            {
                if (SwatchBounds(i).Contains(e.Location))
                {
                    ChooseColour(_colours[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// A plate that is being disposed does not report losing the focus; its host closes it on
        /// that event.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (!Disposing)
                base.OnLostFocus(e);
        }

        private void ChooseColour(Color Colour)
        {
            // Setting the property repaints; the event is raised even when the same colour is
            // picked again.
            SelectedColor = Colour;
            if (SelectedColorChanged != null)
                SelectedColorChanged(this, EventArgs.Empty);
        }
    }
}
