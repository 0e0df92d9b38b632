/*
 * Handles the main form's editing and window events for the label being built. Adding text, image,
 * border or "SC" elements puts a new element on the current job's template and adds an
 * ElementChooser, whose Tag points to that element, to the element list. One trackbar edits
 * opacity, border width or corner radius, with its Tag choosing which. Print alignment offsets are
 * kept per media size through Registry and drawn as crosshairs. The form is held maximised except
 * while the header is being dragged, and the colour and text-alignment pop-ups are created on
 * demand, with only one of each open at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Aldevia.LabelPrint.Data;
using Aldevia.LabelPrint.Forms;
using Aldevia.LabelPrint.Library;
using Office2007ColorPlate = Aldevia.LabelPrint.Library.Office2007ColorPlate;

namespace Aldevia.LabelPrint
{
    public partial class frmMain : Form
    {
        private void btnDecreaseHorizontal_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the button cancels any repeating move. Clearing _buttonMoving means later
            // edits to txtXPos and txtYPos are treated as typed input again.
            tmrMove.Stop();
            _buttonMoving = false;
        }

        private void btnDecreaseHorizontal_MouseUp(object sender, MouseEventArgs e)
        {
            // Just in case the timer didnt fire last time, do it again now
            tmrMove.Stop();
            // The tick runs here only while the interval is still above 100 ms. At 100 ms or
            // below, no extra move is made on release.
            if (tmrMove.Interval > 100)
            {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }


        private void btnOpacity_Click(object sender, EventArgs e)
        {
            // An empty Tag puts the shared trackbar in opacity or border-width mode.
            // trackOpacity_ValueChanged reads it; btnRounding_Click sets "rounding" instead.
            trackOpacity.Tag = "";
            trackOpacity.Location = ScreenAdjust(grpMove.PointToScreen(new System.Drawing.Point(btnOpacity.Right - trackOpacity.Width, btnOpacity.Bottom + 2)));
            // Border width is scaled by 10 to fit the integer trackbar. A width of 1.5 shows as
            // 15, and ValueChanged divides by 10 to get it back.
            trackOpacity.Value = _activeElement.IsBorder ? (int)(_activeElement.BorderWidth * 10) : _activeElement.Opacity;
            trackOpacity.Visible = true;
        }


        private void trackOpacity_ValueChanged(object sender, EventArgs e)
        {
            // While ProcessTextChangeEvents is false, slider changes are ignored, including the
            // change caused by setting Value when the slider opens.
            if (!ProcessTextChangeEvents) return;

            // Set the text opacity to the control values
            if (_activeElement != null)
            {
                // Any non-empty Tag string means rounding mode.
                if ((string)trackOpacity.Tag == "")
                {
                    if (!_activeElement.IsBorder)
                    {
                        _activeElement.Opacity = trackOpacity.Value;
                    }
                    else
                    {
                        _activeElement.BorderWidth = trackOpacity.Value / 10f;
                    }
                }
                else
                {
                    // The radius is value/5, capped at 50. For example, value 100 gives radius 20,
                    // and any value from 250 up gives 50.
                    _activeElement.CornerRadius = Math.Min(50, trackOpacity.Value / 5f);
                }
                GeneratePreviewImage();
            }
        }

        private void trackOpacity_Leave(object sender, EventArgs e)
        {
            trackOpacity.Visible = false;
        }



        private void btnSignBackground_Click(object sender, EventArgs e)
        {
            // Only one colour chooser can exist at a time; the field stays non-null while it is
            // open.
            if (_backgroundChooser != null) return;

            PlayClick();

            _backgroundChooser = new Office2007ColorPlate();
            // Placed two pixels under the button. The point is turned from grpBackground
            // coordinates into screen coordinates and then passed through ScreenAdjust.
            _backgroundChooser.Location = ScreenAdjust(grpBackground.PointToScreen(new System.Drawing.Point(btnSignBackground.Left, btnSignBackground.Bottom + 2)));
            _backgroundChooser.Name = "_SignColourChoice";
            _backgroundChooser.SelectedColor = _currentJob.Background;
            _backgroundChooser.ShowNoColour = true;
            _backgroundChooser.SelectedColorChanged += signbackground_SelectedColorChanged;
            _backgroundChooser.ColorPaletteSelected += background_ColorPaletteSelected;
            _backgroundChooser.Visible = true;
            Controls.Add(_backgroundChooser);
            _backgroundChooser.BringToFront();

            // See if the panel can be seen all the way down
            if (_backgroundChooser.Bottom > ClientSize.Height)
            {
                // Shifts the pop-up up by the amount it overflows. A bottom of 820 in an 800-pixel
                // client area moves it up 20.
                _backgroundChooser.Top -= (_backgroundChooser.Bottom - ClientSize.Height);
            }

            // Make sure the panel is focused so that it disappears when we move away
            _backgroundChooser.Focus();
            // The chooser is focused before this handler is attached, so focus loss only counts
            // once the pop-up already has focus.
            _backgroundChooser.LostFocus += background_LostFocus;
        }




        private void btnElements_CheckedChanged(object sender, EventArgs e)
        {
            // Cant allow check buttons to be selected
            KryptonCheckButton btn = sender as KryptonCheckButton;
            // Unchecks the button at once, so these check buttons behave like plain push buttons.
            if (btn.Checked) btn.Checked = false;
        }

        private void btnAddText_Click(object sender, EventArgs e)
        {
            // The template element is made first. The chooser's Tag links the list entry to it,
            // and btnRemoveElement_Click compares against that Tag.
            Data.Template.ElementInformation element = _currentJob.Template.AddTextElement("Text");
            // Create a new element
            ElementChooser el = new ElementChooser("Text");
            el.Tag = element;
            el.Selected = true;
            el.SelectedChanged += element_SelectedChanged;
            // Peserve the scrolling
            Point p = tblStepElementLeft.Location;
            // The table position is saved before the control is added and put back afterwards,
            // with Scrolling set while it is restored.
            tblStepElementLeft.Controls.Add(el);
            Scrolling = true;
            tblStepElementLeft.Location = p;
            Scrolling = false;

            // Starts the scroll timer with a step of -10 at 1 ms intervals; the tick handler uses
            // these values.
            tmrScroll.Interval = 1;
            _scrollStep = -10;
            tmrScroll.Start();

            // Runs the selection handler directly, as if the new chooser had raised
            // SelectedChanged, with null event args.
            element_SelectedChanged(el, null);
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            Data.Template.ElementInformation element = _currentJob.Template.AddImageElement();
            // Create a new element
            ElementChooser el = new ElementChooser("Image");
            el.Tag = element;
            el.Selected = true;
            el.SelectedChanged += element_SelectedChanged;
            // Peserve the scrolling
            Point p = tblStepElementLeft.Location;
            tblStepElementLeft.Controls.Add(el);
            Scrolling = true;
            tblStepElementLeft.Location = p;
            Scrolling = false;

            tmrScroll.Interval = 1;
            _scrollStep = -10;
            tmrScroll.Start();

            element_SelectedChanged(el, null);

            // Unlike the other add handlers, adding an image also runs the Previous button's
            // handler.
            btnPrevious_Click(null, null);
        }


        private void btnRemoveElement_Click(object sender, EventArgs e)
        {
            // Removing an element only hides it in the template; just its chooser leaves the list.
            if (_activeElement == null) return;

            // Make the element invisible
            _activeElement.Visible = false;

            // See if we can find an active element
            bool found = false;
            // The index is not advanced after a removal, because the next control shifts into slot
            // i. With A, B, C and B active, B is removed at i=1 and C, now at 1, is selected.
            for (int i = 0; i < tblStepElementLeft.Controls.Count; )
            {
                ElementChooser el = tblStepElementLeft.Controls[i] as ElementChooser;
                if (el.Tag == _activeElement)
                {
                    found = true;
                    tblStepElementLeft.Controls.RemoveAt(i);
                    continue;
                }

                if (found)
                {
                    // If we just deleted the currently selected element, we now select the next element
                    el.Selected = true;
                    element_SelectedChanged(el, null);
                    return;
                }
                // Controls before the active one are skipped without changes.
                i++;
            }

            // This is reached when the removed chooser was last in the list; the new last one is
            // selected. If it was the only one, or no Tag matched, nothing is selected.
            if (found && tblStepElementLeft.Controls.Count > 0)
            {
                // We deleted the currently selected but it was last, then select the last element
                ElementChooser el = tblStepElementLeft.Controls[tblStepElementLeft.Controls.Count - 1] as ElementChooser;
                el.Selected = true;
                element_SelectedChanged(el, null);
            }

        }

        private void btnMoveRight_Click_1(object sender, EventArgs e)
        {

        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The default printer is read before the dialog opens, so a change can be detected
            // afterwards.
            string printer = Configuration.DefaultPrinter;
            List<Data.Size> sizes = new List<Data.Size>();
            foreach (KryptonCheckButton b in _sizeButtons)
            {
                // Each size button's Tag must hold a Data.Size; these sizes are passed to the
                // Printers dialog.
                sizes.Add((Data.Size)b.Tag);
            }

            Printers p = new Printers(sizes.ToArray());
            // Modal, so the comparison below runs only after the dialog closes.
            p.ShowDialog();

            // If we changed, then display a message
            if (printer != Configuration.DefaultPrinter)
            {
                // The format gets an empty string as its first argument and the new printer name
                // as its second.
                KryptonMessageBox.Show(string.Format(Resources.stringPrinterChange, "",
                                                     Configuration.DefaultPrinter),
                                       Resources.stringApplicationTitle,
                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void pnlHeader_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnMinimise_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            // Any return to Normal is undone unless the header is being dragged (_mouseDown). This
            // keeps the form maximised outside a drag.
            if (WindowState == FormWindowState.Normal && !_mouseDown)
            {
                WindowState = FormWindowState.Maximized;
                // Re-applies the current bounds right after the state change.
                SetBounds(Location.X, Location.Y, Width, Height);
            }
        }


        private void btnAlignmentUp_Click(object sender, EventArgs e)
        {
            // Vertical adjustment moves in 0.5 steps between -3 and 3. At 2.5 one click gives 3.0,
            // and further clicks return early.
            if (_verticalAdjustment >= 3) return;
            _verticalAdjustment += 0.5f;

            // The offset's size is shown only on the button for its direction. For example, -1.5
            // shows "1.5" on Down and leaves Up blank.
            btnAlignmentDown.Text = _verticalAdjustment >= 0 ? "" : string.Format("{0:0.0}", Math.Abs(_verticalAdjustment));
            btnAlignmentUp.Text = _verticalAdjustment <= 0 ? "" : string.Format("{0:0.0}", _verticalAdjustment);
            // Focus moves to Print after each click.
            btnPrint.Focus();
            GenerateCrossHairs();
        }

        private void btnAlignmentDown_Click(object sender, EventArgs e)
        {
            if (_verticalAdjustment <= -3) return;
            _verticalAdjustment -= 0.5f;

            btnAlignmentDown.Text = _verticalAdjustment >= 0 ? "" : string.Format("{0:0.0}", Math.Abs(_verticalAdjustment));
            btnAlignmentUp.Text = _verticalAdjustment <= 0 ? "" : string.Format("{0:0.0}", _verticalAdjustment);
            btnPrint.Focus();
            GenerateCrossHairs();
        }

        private void btnAlignmentRight_Click(object sender, EventArgs e)
        {
            if (_horizontalAdjustment <= -3) return;
            // Right decreases the horizontal adjustment and Left increases it, so a positive value
            // is labelled on Left.
            _horizontalAdjustment -= 0.5f;

            btnAlignmentLeft.Text = _horizontalAdjustment <= 0 ? "" : string.Format("{0:0.0}", _horizontalAdjustment);
            btnAlignmentRight.Text = _horizontalAdjustment >= 0 ? "" : string.Format("{0:0.0}", Math.Abs(_horizontalAdjustment));
            btnPrint.Focus();
            GenerateCrossHairs();
        }

        private void btnAlignmentLeft_Click(object sender, EventArgs e)
        {
            if (_horizontalAdjustment >= 3) return;
            _horizontalAdjustment += 0.5f;

            btnAlignmentLeft.Text = _horizontalAdjustment <= 0 ? "" : string.Format("{0:0.0}", _horizontalAdjustment);
            btnAlignmentRight.Text = _horizontalAdjustment >= 0 ? "" : string.Format("{0:0.0}", Math.Abs(_horizontalAdjustment));
            btnPrint.Focus();
            GenerateCrossHairs();
        }

        private void GenerateCrossHairs()
        {
            // A fresh bitmap the size of imgAlignment is drawn on each call. The printer crosshair
            // stays centred, and only the image crosshair moves.
            Bitmap b = new Bitmap(imgAlignment.Width, imgAlignment.Height);
            b.MakeTransparent();
            Graphics g = Graphics.FromImage(b);
            // First draw the printer outline
            g.DrawImage(Resources.bitmapCrosshairPrint, ((b.Width - Resources.bitmapCrosshairPrint.Width) / 2f), (b.Height - Resources.bitmapCrosshairPrint.Height) / 2f);

            // Then draw the image position
            g.DrawImage(Resources.bitmapCrosshairImage, ((b.Width - Resources.bitmapCrosshairImage.Width) / 2f) - _horizontalAdjustment * 2f, 
                (b.Height - Resources.bitmapCrosshairImage.Height) / 2f - _verticalAdjustment * 2f);

            // The previous bitmap is disposed before it is replaced.
            if (imgAlignment.Image != null) imgAlignment.Image.Dispose();
            imgAlignment.Image = b;
            g.Dispose();
        }

        private void LoadPrintAdjustments()
        {
            // Offsets are stored per media type and size, keyed as "MediaType:WidthxHeight" with "
            // - Vertical Offset" or " - Horizontal Offset" added. SavePrintAdjustments builds the
            // same key.
            string key = String.Format("{0}:{1}x{2}", _currentJob.Size.MediaType, _currentJob.Size.Width, _currentJob.Size.Height);

            decimal? d = Registry.GetDecimalValue("", key + " - Vertical Offset");
            // When no value is stored, the offset is reset to 0, so a previous size's offset is
            // not carried over.
            if (d != null) _verticalAdjustment = (float)d;
            else _verticalAdjustment = 0;
            
            d = Registry.GetDecimalValue("", key + " - Horizontal Offset");
            if (d != null) _horizontalAdjustment = (float)d;
            else _horizontalAdjustment = 0;

            // Here the labels use one decimal place and an "mm" suffix.
            btnAlignmentDown.Text = _verticalAdjustment >= 0 ? "" : string.Format("{0:0.0}mm", Math.Abs(_verticalAdjustment));
            btnAlignmentUp.Text = _verticalAdjustment <= 0 ? "" : string.Format("{0:0.0}mm", _verticalAdjustment);

            btnAlignmentLeft.Text = _horizontalAdjustment <= 0 ? "" : string.Format("{0:0.0}mm", _horizontalAdjustment);
            btnAlignmentRight.Text = _horizontalAdjustment >= 0 ? "" : string.Format("{0:0.0}mm", Math.Abs(_horizontalAdjustment));

        }

        private void SavePrintAdjustments()
        {
            string key = String.Format("{0}:{1}x{2}", _currentJob.Size.MediaType, _currentJob.Size.Width, _currentJob.Size.Height);

            // Both offsets are written each time, converted from float to decimal.
            Registry.SetDecimalValue("", key + " - Vertical Offset", (decimal)_verticalAdjustment);
            Registry.SetDecimalValue("", key + " - Horizontal Offset", (decimal)_horizontalAdjustment);
        }

        private void pnlStepElementRight_Resize(object sender, EventArgs e)
        {
            // Nothing happens until a main image exists.
            if (_mainImage != null)
            {
                // The image is fitted to the panel less 10 pixels, then centred using the resized
                // width and height.
                System.Drawing.Image resized = Library.Image.ImageResize(_mainImage, pnlStepElementRight.ClientSize.Width - 10, pnlStepElementRight.ClientSize.Height - 10, false);
                imgPreview.SetBounds((pnlStepElementRight.ClientSize.Width - resized.Width) / 2, (pnlStepElementRight.ClientSize.Height - resized.Height) / 2, resized.Width, resized.Height);
                
                // The old preview image is disposed before it is replaced.
                if (imgPreview.Image != null) imgPreview.Image.Dispose();
                imgPreview.Image = resized;
                // The preview's visibility follows the panel's visibility.
                imgPreview.Visible = pnlStepElementRight.Visible;
            }
        }

        private void txtBorder_ValueChanged(object sender, EventArgs e)
        {
            // Add a border on the fly if required
            if (_currentStep == Steps.Preview)
            {
                Configuration.BorderOffset = txtBorder.Value;

                // Starts tmrPreview rather than regenerating at once.
                tmrPreview.Start();
            }
        }

        private void btnGrid_CheckedChanged(object sender, EventArgs e)
        {
            // Update the preview once the timer has stopped
            tmrPreview.Start();
        }

        private void btnTextAlign_Click(object sender, EventArgs e)
        {
            // The check comes before PlayClick, so no sound plays while events are suppressed.
            if (!ProcessTextChangeEvents) return;

            PlayClick();

            // A second click while the chooser is open does nothing.
            if (_alignmentChooser != null) return;

            // The chooser opens under the button with the active element's current alignment
            // selected. It is created only on demand and destroyed on close.
            _alignmentChooser = new TextAlignmentChooser
                                    {
                                        Location = ScreenAdjust(grpText.PointToScreen(new System.Drawing.Point(btnTextAlign.Left, btnTextAlign.Bottom + 2))),
                                        Name = "_alignmentChooser",
                                        Visible = true,
                                        SelectedAlignment = _activeElement.CurrentTextAlignment
                                    };
            Controls.Add(_alignmentChooser);
            _alignmentChooser.SelectedAlignmentChanged += _alignmentChooser_SelectedAlignmentChanged;
            _alignmentChooser.BringToFront();
            _alignmentChooser.Focus();
            _alignmentChooser.Leave += _alignmentChooser_Leave;
        }


        /// <summary>
        /// Closing hides the chooser, removes it, disposes it and clears the field, so the next
        /// click can build a new one.
        /// </summary>
        private void _alignmentChooser_Leave(object sender, EventArgs e)
        {
            if (_alignmentChooser != null)
            {
                _alignmentChooser.Visible = false;
                Controls.Remove(_alignmentChooser);
                _alignmentChooser.Dispose();
                _alignmentChooser = null;
            }
        }

        private void _alignmentChooser_SelectedAlignmentChanged(object sender, System.EventArgs e)
        {
            // The chooser's value is applied and the preview redrawn before the chooser is torn
            // down, since the field is cleared below.
            _activeElement.CurrentTextAlignment = _alignmentChooser.SelectedAlignment;
            GeneratePreviewImage();

            // Both closing paths check the field for null and then clear it, so whichever runs
            // second does nothing.
            if (_alignmentChooser != null)
            {
                _alignmentChooser.Visible = false;
                Controls.Remove(_alignmentChooser);
                _alignmentChooser.Dispose();
                _alignmentChooser = null;
            }
        }

        private void btnTextAlign_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the alignment button from staying checked.
            btnTextAlign.Checked = false;
        }

        private void btnAddBorder_Click(object sender, EventArgs e)
        {
            Data.Template.ElementInformation element = _currentJob.Template.AddBorderElement();
            // Starting values for a new border. On the shared trackbar these show as 50 for width
            // (5 × 10) and 50 for rounding (10 × 5).
            element.BorderWidth = 5;
            element.CornerRadius = 10;
            // Create a new element
            ElementChooser el = new ElementChooser("Border");
            el.Tag = element;
            el.Selected = true;
            el.SelectedChanged += element_SelectedChanged;
            // Peserve the scrolling
            Point p = tblStepElementLeft.Location;
            tblStepElementLeft.Controls.Add(el);
            Scrolling = true;
            tblStepElementLeft.Location = p;
            Scrolling = false;

            tmrScroll.Interval = 1;
            _scrollStep = -10;
            tmrScroll.Start();

            element_SelectedChanged(el, null);
        }

        private void btnRounding_Click(object sender, EventArgs e)
        {
            // A non-empty Tag switches the shared trackbar to corner-radius mode.
            trackOpacity.Tag = "rounding";
            trackOpacity.Location = ScreenAdjust(grpMove.PointToScreen(new System.Drawing.Point(btnRounding.Right - trackOpacity.Width, btnRounding.Bottom + 2)));
            // The radius is scaled by 5 for the slider. A radius of 10 shows as 50, matching the
            // /5 in trackOpacity_ValueChanged.
            trackOpacity.Value = (int)(_activeElement.CornerRadius * 5 );
            trackOpacity.Visible = true;
        }

        private void pnlHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (_mouseDown)
            {
                _mouseDown = false;
                // Clears the stored press point to (-1, -1) and releases mouse capture.
                _mouseDownPoint = new Point(-1, -1);
                pnlHeader.Capture = false;
                // Re-maximises after a drag, since frmMain_SizeChanged skips this while _mouseDown
                // is set.
                WindowState = FormWindowState.Maximized;
                SetBounds(Location.X, Location.Y, Width, Height);
            }
        }

        private void pnlHeader_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseDown )
            {
                // Movement counts as a drag only past 5 pixels on either axis. A press at (100,10)
                // followed by a move to (108,10) passes (8 > 5); a move to (104,12) does not.
                if (Math.Abs(e.Location.X - _mouseDownPoint.X) > 5 ||
                    Math.Abs(e.Location.Y - _mouseDownPoint.Y) > 5)
                {
                    // Can't move if we are maximised, so take us back to normal
                    if (WindowState == FormWindowState.Maximized)
                    {
                        // Restoring to Normal here does not re-maximise, because _mouseDown is
                        // already set.
                        WindowState = FormWindowState.Normal;
                    }
                    // Moves the form by the pointer's distance from the press point, measured in
                    // header coordinates.
                    Location = new Point(Location.X + (e.X - _mouseDownPoint.X), Location.Y + (e.Y - _mouseDownPoint.Y));
                }
            }
        }

        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Keep track of our mouse position
                _mouseDown = true;
                _mouseDownPoint = e.Location;
                // Capturing the mouse keeps move and up events coming to the header while the form
                // moves under the pointer.
                pnlHeader.Capture = true;
            }
        }

        private void btnSC_Click(object sender, EventArgs e)
        {
            Data.Template.ElementInformation element = _currentJob.Template.AddTextElement("SC");
            // A text element preset to blue, font size 124 and start rectangle (0, 0, 50, 40),
            // listed as "SC Test".
            element.CurrentColour = Color.Blue;
            element.CurrentFont.Size = 124;
            element.StartPosition = new RectangleF(0f, 0f, 50f, 40f);
            // Create a new element
            ElementChooser el = new ElementChooser("SC Test");
            el.Tag = element;
            el.Selected = true;
            el.SelectedChanged += element_SelectedChanged;
            // Peserve the scrolling
            Point p = tblStepElementLeft.Location;
            tblStepElementLeft.Controls.Add(el);
            Scrolling = true;
            tblStepElementLeft.Location = p;
            Scrolling = false;

            tmrScroll.Interval = 1;
            _scrollStep = -10;
            tmrScroll.Start();

            element_SelectedChanged(el, null);
        }

        private void txtXPos_TextChanged(object sender, EventArgs e)
        {
            if (!_buttonMoving)
            {
                // The user typed in value, so lets update the element (unless this is a programatic update)
                _moveAction = MoveTimerAction.Text;
                tmrMove_Tick(null, null);
            }
        }

        private void txtYPos_TextChanged(object sender, EventArgs e)
        {
            if (!_buttonMoving)
            {
                // The user typed in value, so lets update the element (unless this is a programatic update)
                _moveAction = MoveTimerAction.Text;
                tmrMove_Tick(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and base disposal
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
