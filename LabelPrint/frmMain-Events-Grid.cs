/*
 * Handles the main form's interactive editing controls: a pop-up rotation chooser for the active
 * element, button and timer scrolling of the left panel stack, and a file-system tree that reads
 * folders only when opened and fills a grid of image thumbnails. It also swaps the layer order of
 * elements and nudges or resizes the active element while a button is held. The shared Scrolling
 * flag makes the left panel's Layout handler return early while the scroll handlers move child
 * controls. _stopTreeSelect silences the tree's select and expand handlers while the tree is
 * rebuilt. Hold buttons store a MoveTimerAction in _moveAction and start tmrMove, whose ticks
 * apply that action to _activeElement and redraw the preview through tmrPreview_Tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Aldevia.LabelPrint.Data.Template;
using Aldevia.LabelPrint.Library;
namespace Aldevia.LabelPrint {
    public partial class frmMain {
        /// <summary>
        /// Opens the rotation chooser under the rotation button, seeded with the active element's
        /// current rotation. It does nothing while ProcessTextChangeEvents is false. Only one
        /// chooser exists at a time: a non-null _rotationChooser means one is already open, so
        /// another click returns.
        /// </summary>
        private void btnTextRotation_Click(object sender, EventArgs e) {
            if(!ProcessTextChangeEvents) {
                return;
            }

            PlayClick();
            if(_rotationChooser != null) {
                return;
            }

            // The location is worked out in screen coordinates two pixels below the button and
            // then passed through ScreenAdjust before the chooser is placed on this form.
            _rotationChooser = new TextRotationChooser(_activeElement.CurrentRotation) {
                Location = ScreenAdjust(grpText.PointToScreen(new Point(btnTextRotation.Left, btnTextRotation.Bottom + 2))),
                Name = "_TextRotationChoice"
            };
            // Both choosing a rotation and leaving the chooser remove it, dispose it and null the
            // field, which is what lets the next click build a fresh one.
            _rotationChooser.SelectedRotationChanged += Rotation_SelectedRotationChanged;
            _rotationChooser.Visible = true;
            this.Controls.Add(_rotationChooser);
            _rotationChooser.BringToFront();
            _rotationChooser.Focus();
            _rotationChooser.Leave += Rotation_LostFocus;
        }

        /// <summary>
        /// Applies the chosen rotation to the active element, redraws the preview, then tears the
        /// chooser down; clearing the field re-enables btnTextRotation_Click.
        /// </summary>
        private void Rotation_SelectedRotationChanged(object sender, EventArgs e) {
            _activeElement.SetCurrentRotation(_rotationChooser.SelectedRotation);
            GeneratePreviewImage();
            _rotationChooser.Visible = false;
            if(_rotationChooser != null) {
                this.Controls.Remove(_rotationChooser);
                _rotationChooser.Dispose();
                _rotationChooser = null;
            }
        }

        /// <summary>
        /// Closes the chooser without changing the rotation when focus moves away from it, using
        /// the same teardown steps as a selection.
        /// </summary>
        private void Rotation_LostFocus(object sender, EventArgs e) {
            _rotationChooser.Visible = false;
            if(_rotationChooser != null) {
                this.Controls.Remove(_rotationChooser);
                _rotationChooser.Dispose();
                _rotationChooser = null;
            }
        }

        #region Register Left Scroll controls to make sure that the scroll buttons work as expected.

        /// <summary>
        /// Puts every visible panel in the left scroll area back at Top 0. Scrolling is raised
        /// meanwhile so the Layout handler, which can fire as panels move, returns early instead of
        /// re-laying them out. Down stays enabled only if a panel reaches below the client area,
        /// and up turns off because Top is now 0. With several visible panels, the last one visited
        /// sets the button states.
        /// </summary>
        private void SetScrollTopPosition() {
            Scrolling = true;
            foreach(Control x in pnlLeftScrollArea.Controls) {
                if(x.Visible) {
                    x.Top = 0;
                    btnScrollDown.Enabled = x.Bottom > pnlLeftScrollArea.ClientSize.Height;
                    btnScrollUp.Enabled = x.Top < 0;
                }
            }
            Scrolling = false;
        }

        #endregion

        #region Layout Left Buttons
        // This part has to be firedup every time the left panels changes visibility or modifies layout sizes so that the
        // button is correctly registered.
        private void pnlLeftScrollArea_Layout(object sender, LayoutEventArgs e) {
            // The guard stops re-entry, since setting Location, Size and Dock on the children
            // below can raise Layout on this panel again.
            if(Scrolling) {
                return;
            }

            Scrolling = true;
            // Every panel, visible or not, is reset to the top, sized to its preferred height and
            // stretched to the area's width; Total sums the preferred heights of the visible ones
            // only.
            int Total = 0;
            foreach(Control x in pnlLeftScrollArea.Controls) {
                x.Location = new Point(0, 0);
                x.Size = x.PreferredSize;
                x.Width = pnlLeftScrollArea.ClientSize.Width;
                x.Dock = DockStyle.None;
                if(x.Visible) {
                    Total += x.PreferredSize.Height;
                }
            }

            // When the scroll buttons already show, twice a button's height is taken off, so
            // content that would fit once they are hidden stops showing them. Example: client
            // height 400, panels totalling 420, buttons 15 high: 420 - 30 = 390, and 400 < 390 is
            // false, so the buttons hide.
            if(btnScrollDown.Visible) {
                Total -= (btnScrollDown.Height * 2);
            }

            // Both scroll buttons share one visibility: shown only when the content is taller than
            // the client area.
            btnScrollUp.Visible = btnScrollDown.Visible = pnlLeftScrollArea.ClientSize.Height < Total;

            // After relayout every panel sits at Top 0, so up starts disabled and down enabled.
            btnScrollUp.Enabled = false;
            btnScrollDown.Enabled = true;
            Scrolling = false;
        }
        #endregion

        #region Scroll Buttons
        #region Down
        /// <summary>
        /// Moves each visible panel up by 10 pixels to reveal lower content, then recomputes both
        /// button states. A disabled down button stops the hold timer and returns at once. The
        /// finally block clears Scrolling on every path, including that early return.
        /// </summary>
        private void btnScrollDown_Click(object sender, EventArgs e) {
            try {
                Scrolling = true;
                if(!btnScrollDown.Enabled) {
                    tmrScroll.Stop();
                    return;
                }

                foreach(Control x in pnlLeftScrollArea.Controls) {
                    if(x.Visible) {
                        x.Top -= 10;

                        // Check to see if the buttons should be enable.
                        btnScrollDown.Enabled = x.Bottom > pnlLeftScrollArea.ClientSize.Height;
                        btnScrollUp.Enabled = x.Top < 0;
                    }
                }
            } finally {
                Scrolling = false;
            }
        }

        /// <summary>
        /// Applies _scrollStep on each tick while a scroll button is held: a negative step scrolls
        /// down (panels move up) and a positive step scrolls up. If the button for the current
        /// direction is disabled, the timer stops and the step is zeroed. The loop below then moves
        /// nothing, and the final check stops the timer again.
        /// </summary>
        private void tmrLeftScroll_Tick(object sender, EventArgs e) {
            try {
                Scrolling = true;
                if(((!btnScrollDown.Enabled) && (_scrollStep < 0)) || ((!btnScrollUp.Enabled) && (_scrollStep > 0))) {
                    tmrScroll.Stop();
                    _scrollStep = 0;
                }
                foreach(Control x in pnlLeftScrollArea.Controls) {
                    if(x.Visible) {
                        // Scrolling up is clamped so no panel passes Top 0. Example: Top -4 with
                        // step 10: -4 > -10, so Top becomes 0 instead of 6.
                        if((x.Top > -_scrollStep) && (_scrollStep > 0)) {
                            x.Top = 0;
                        } else {
                            x.Top += _scrollStep;
                        }

                        // Check to see if the buttons should be enable.
                        btnScrollDown.Enabled = x.Bottom > pnlLeftScrollArea.ClientSize.Height;
                        btnScrollUp.Enabled = x.Top < 0;
                    }
                }
                // After the first tick the interval drops from the 250 ms hold delay set on
                // MouseDown to 10 ms, so scrolling goes on smoothly.
                if(_scrollStep != 0) {
                    tmrScroll.Interval = 10;
                } else {
                    tmrScroll.Stop();
                }
            } finally {
                Scrolling = false;
            }
        }
        /// <summary>
        /// Starts hold-to-scroll; the step of -10 moves the panels upward and reveals lower
        /// content, with the first tick 250 ms after the press.
        /// </summary>
        private void btnScrollDown_MouseDown(object sender, MouseEventArgs e) {
            tmrScroll.Interval = 250;
            _scrollStep = -10;
            tmrScroll.Start();
        }

        /// <summary>
        /// Both leaving and releasing the button end a hold; the single click step is handled by
        /// the Click handler.
        /// </summary>
        private void btnScrollDown_MouseLeave(object sender, EventArgs e) {
            tmrScroll.Stop();
        }

        private void btnScrollDown_MouseUp(object sender, MouseEventArgs e) {
            tmrScroll.Stop();
        }
        #endregion
        #region Up ////////////////////////////////////////////////
        /// <summary>
        /// Mirrors btnScrollDown_Click: visible panels move down by 10 pixels, clamped so Top never
        /// goes above 0.
        /// </summary>
        private void btnScrollUp_Click(object sender, EventArgs e) {
            try {
                Scrolling = true;
                if(!btnScrollUp.Enabled) {
                    tmrScroll.Stop();
                    return;
                }

                foreach(Control x in pnlLeftScrollArea.Controls) {
                    if(x.Visible) {
                        x.Top += 10;
                        // Example: Top -6 plus 10 gives 4, which is clamped to 0, and the up
                        // button then turns off.
                        if(x.Top > 0) {
                            x.Top = 0;
                        }

                        // Check to see if the buttons should be enable.
                        btnScrollDown.Enabled = x.Bottom > pnlLeftScrollArea.ClientSize.Height;
                        btnScrollUp.Enabled = x.Top < 0;
                    }
                }
            } finally {
                Scrolling = false;
            }
        }

        /// <summary>
        /// The positive step makes tmrLeftScroll_Tick move the panels down, toward the top of the
        /// content.
        /// </summary>
        private void btnScrollUp_MouseDown(object sender, MouseEventArgs e) {
            tmrScroll.Interval = 250;
            _scrollStep = 10;
            tmrScroll.Start();
        }

        private void btnScrollUp_MouseLeave(object sender, EventArgs e) {
            tmrScroll.Stop();
        }

        private void btnScrollUp_MouseUp(object sender, MouseEventArgs e) {
            tmrScroll.Stop();
        }
        #endregion
        #endregion
        #region Import Graphic Code
        /// <summary>
        /// Swaps the middle area from the editing groups to a file-system tree holding one node per
        /// drive. Each drive node gets a single placeholder child whose text is the loading
        /// resource string. That placeholder makes the node expandable, and LoadNode uses it to
        /// tell that the node's folders have not been read yet. _stopTreeSelect is set while the
        /// nodes are cleared and added, so the select and expand handlers do nothing during the
        /// rebuild.
        /// </summary>
        private void btnImportGraphic_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;

                // Make sure all the image buttons are unchecked.
                foreach(CheckBox x in _imageSectionButtons) {
                    if(x.Checked) {
                        x.Checked = false;
                    }
                }

                // Initialize the tree view.
                _stopTreeSelect = true;
                tblImages.Controls.Clear();
                treeFilesystem.Nodes.Clear();

                // Bring on Tree
                grpBackground.Visible = grpMove.Visible = grpPanels.Visible = grpText.Visible = false;
                pnlMiddleContainer.Visible = true;
                treeFilesystem.Top = 5;
                treeFilesystem.Height = pnlMiddleBack.Height - 10;
                treeFilesystem.Visible = true;
                // Refresh repaints at once, so the new layout shows before the drives are read on
                // the UI thread.
                this.Refresh();

                // Load the drive directories and the default *blank* directory to expand them.
                DriveInfo[] DriveList = DriveInfo.GetDrives();
                foreach(DriveInfo X in DriveList) {
                    TreeNode DriveNode = new TreeNode();

                    // Determine if the value should be set, if the label doesn't exist there will be a 
                    // device not ready error.
                    string DriveName = "";
                    try {
                        DriveName = X.VolumeLabel;
                    } catch {
                        DriveName = "";
                    }

                    // The root is named without its closing separator, which the tree adds when
                    // it joins the folder names into a path; folders are read with it appended.
                    DriveNode.Text = string.Format("{0}", X.RootDirectory.FullName.TrimEnd(Path.DirectorySeparatorChar), DriveName);
                    TreeNode DummyNode = new TreeNode();
                    DummyNode.Text = Aldevia.LabelPrint.Resources.stringLoadingImages;
                    DriveNode.Nodes.Add(DummyNode);
                    treeFilesystem.Nodes.Add(DriveNode);
                }
            } finally {
                _stopTreeSelect = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the image grid from the image files that sit directly in the selected folder.
        /// Old thumbnail buttons are disposed together with their Picture data first. Each matching
        /// file then gets a 160 by 180 check button showing a 150 by 150 thumbnail, with the
        /// Picture in its Tag. Any exception, such as an unreadable folder, goes to a warning box,
        /// and the finally block closes the status window.
        /// </summary>
        private void treeFilesystem_AfterSelect(object sender, TreeViewEventArgs e) {
            if(_stopTreeSelect) {
                return;
            }
            Forms.Status frmStatus = null;

            try {
                this.Cursor = Cursors.WaitCursor;

                // Load all the image files into the iamge library.
                string[] Files = Directory.GetFiles(e.Node.FullPath + Path.DirectorySeparatorChar);
                List<ComponentFactory.Krypton.Toolkit.KryptonCheckButton> ImageButtons = new List<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>();

                // Repeatedly disposing and removing the first entry empties the list and releases
                // each button's Picture along with the button.
                while(_imageCustomButtons != null && _imageCustomButtons.Count > 0) {
                    Data.Picture ImageDataSource = _imageCustomButtons[0].Tag as Data.Picture;

                    ImageDataSource.Dispose();
                    _imageCustomButtons[0].Dispose();
                    _imageCustomButtons.RemoveAt(0);
                }
                GC.Collect();

                if(_imageCustomButtons == null) {
                    _imageCustomButtons = new List<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>();
                }

                tblImages.Controls.Clear();
                this.Refresh();

                int FileCount = 0;
                foreach(string F in Files) {
                    // The extension test ignores case through ToUpper; other files are skipped but
                    // still count in Files.Length for the progress figure.
                    if(Path.GetExtension(F).ToUpper() == ".PNG" || Path.GetExtension(F).ToUpper() == ".BMP" || Path.GetExtension(F).ToUpper() == ".JPG" || Path.GetExtension(F).ToUpper() == ".JPEG" || Path.GetExtension(F).ToUpper() == ".GIF") {
                        Data.Picture NewImage = new Data.Picture();
                        NewImage.File = F;
                        NewImage.Name = Path.GetFileNameWithoutExtension(F);

                        ComponentFactory.Krypton.Toolkit.KryptonCheckButton NewButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
                        // The thumbnail is made from the full bitmap, which is disposed and nulled
                        // just below, so only the resized copy on the button keeps image data.
                        NewButton.Values.Image = Library.Image.ImageResize(NewImage.Bitmap, 150, 150, false);
                        NewButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
                        // The button's Name holds the full file path, while its visible text is
                        // the file name without extension.
                        NewButton.Name = F;
                        NewButton.UseMnemonic = false;
                        NewButton.Size = new Size(160, 180);
                        NewButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                        NewButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                        NewButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
                        NewButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                        NewButton.StateCommon.Back.Color1 = Constants.LightBackground;
                        NewButton.StateCommon.Back.Color2 = Constants.DarkBackground;
                        NewButton.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ThinVertical;
                        NewButton.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
                        NewButton.Values.Text = NewImage.Name;
                        NewButton.Tag = NewImage;

                        // Dispose of the default image.
                        NewImage.Bitmap.Dispose();
                        NewImage.Bitmap = null;

                        ImageButtons.Add(NewButton);
                        _imageCustomButtons.Add(NewButton);
                        // The status window is created on the first image only, so a folder with
                        // no images never shows it.
                        if(frmStatus == null) {
                            frmStatus = new Forms.Status();
                            frmStatus.Show();
                        }
                        // Progress uses the count before incrementing, divided by all files,
                        // images or not. Example: the third image among 12 files gives (int)(2 /
                        // 12 * 100) = 16.
                        frmStatus.SetInformation(Aldevia.LabelPrint.Resources.stringLoadingImages, (int)((double)FileCount++ / Files.Length * 100));

                        NewButton.CheckedChanged += new EventHandler(imageSelection_CheckedChanged);
                        // Buttons join the grid in batches of six, with a repaint after each
                        // batch, so the grid fills as loading goes on; the last partial batch is
                        // added after the loop.
                        if(ImageButtons.Count > 5) {
                            tblImages.Controls.AddRange(ImageButtons.ToArray());
                            this.Refresh();
                            ImageButtons = new List<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>();
                        }
                    }
                }

                if(ImageButtons.Count > 0) {
                    tblImages.Controls.AddRange(ImageButtons.ToArray());
                }

                // Show everything
                pnlStepImageRight.Visible = tblImages.Visible = true;
            } catch(Exception ex) {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Aldevia.LabelPrint.Resources.stringUnableToLoad + ex.Message, Aldevia.LabelPrint.Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } finally {
                if(frmStatus != null) {
                    frmStatus.Hide();
                    frmStatus.Dispose();
                }

                frmStatus = null;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads a node's subfolders just before it opens, unless the tree is being rebuilt.
        /// </summary>
        private void treeFilesystem_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
            if(_stopTreeSelect) {
                return;
            }

            LoadNode(e.Node);
        }

        /// <summary>
        /// Replaces the placeholder child with real folder nodes, and gives each of them its own
        /// placeholder so it can be opened in turn. A node loads only once, because afterwards its
        /// children are no longer a lone placeholder. If the folders cannot be listed, the empty
        /// catch leaves the list empty and the placeholder is still removed, so the node ends with
        /// no children.
        /// </summary>
        private void LoadNode(TreeNode Node) {
            if(Node.Nodes.Count == 1 && Node.Nodes[0].Text == Aldevia.LabelPrint.Resources.stringLoadingImages) {
                List<TreeNode> Directories = new List<TreeNode>();

                // Grab any possible subdirectories here.
                try {
                    string[] DirectoryList = Directory.GetDirectories(Node.FullPath + Path.DirectorySeparatorChar);
                    foreach(string D in DirectoryList) {
                        TreeNode DirectoryNode = new TreeNode();
                        // Only the folder's own name is stored; the full path is rebuilt later
                        // from the chain of node texts.
                        DirectoryNode.Text = Path.GetFileName(D);
                        TreeNode DummyNode = new TreeNode();
                        DummyNode.Text = Aldevia.LabelPrint.Resources.stringLoadingImages;
                        DirectoryNode.Nodes.Add(DummyNode);
                        Directories.Add(DirectoryNode);
                    }
                } catch {
                }

                Node.Nodes.Clear();
                Node.Nodes.AddRange(Directories.ToArray());
            }
        }

        /// <summary>
        /// Selecting a node also loads its children, so a folder that was never opened gets its
        /// subfolders when AfterSelect lists its images.
        /// </summary>
        private void treeFilesystem_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            if(_stopTreeSelect) {
                return;
            }

            LoadNode(e.Node);
        }
        #endregion

        #region Element Layer Events

        /// <summary>
        /// Swaps the active element with the nearest visible element that has a higher
        /// CurrentSequence, both in the element data and in the child order of tblStepElementLeft.
        /// The first pass finds the ElementChooser whose Tag is the active element, the query picks
        /// the neighbour, and a second pass finds that neighbour's chooser. If either is missing
        /// nothing moves, and the empty catch absorbs failures such as a null _activeElement.
        /// Button states are then recomputed from the chooser's new index and the preview is
        /// regenerated.
        /// </summary>
        private void btnLayerDown_Click(object sender, EventArgs e) {
            PlayClick();
            ElementChooser CurrentElement = null, SelectedElement = null;
            try {
                // Find the element in the grid that corresponds to the active element.
                foreach(ElementChooser x in tblStepElementLeft.Controls) {
                    if(x.Tag == _activeElement) {
                        CurrentElement = x;
                    }
                }

                // Now, we need to find the next element *above* the current element related to our sequence order.
                ElementInformation NextElement = (from x in _currentJob.Template.Elements where x.CurrentSequence > _activeElement.CurrentSequence && x.Visible orderby x.CurrentSequence select x).FirstOrDefault();

                // Search in the form for the associated element in the list.
                foreach(ElementChooser x in tblStepElementLeft.Controls) {
                    if(x.Tag == NextElement) {
                        SelectedElement = x;
                    }
                }

                // Now, see if the selected and current is valid, then move them accorddingly.
                if((SelectedElement != null) && (NextElement != null)) {
                    // Need to swap the sequences in the child controls.
                    tblStepElementLeft.Controls.SetChildIndex(SelectedElement, tblStepElementLeft.Controls.GetChildIndex(CurrentElement));

                    // Need to swap the current sequence of the elements.
                    int Seq = _activeElement.CurrentSequence;
                    // Example: active at sequence 3 and the next visible at 4; after the swap the
                    // active element holds 4 and the other holds 3, so the next click searches
                    // above 4.
                    _activeElement.CurrentSequence = NextElement.CurrentSequence;
                    NextElement.CurrentSequence = Seq;
                }
            } catch {
            }

            // Fix the enabled properties of the up and down buttons.
            try {
                // Down stays enabled unless the chooser is the last child; up is enabled only when
                // its index is above 1, so indexes 0 and 1 both disable up.
                btnLayerDown.Enabled = tblStepElementLeft.Controls.GetChildIndex(CurrentElement) < (tblStepElementLeft.Controls.Count - 1);
                btnLayerUp.Enabled = tblStepElementLeft.Controls.GetChildIndex(CurrentElement) > 1;
            } catch {
            }

            GeneratePreviewImage();
        }

        /// <summary>
        /// Mirrors btnLayerDown_Click. It picks the nearest visible element with a lower
        /// CurrentSequence, sorted descending so FirstOrDefault yields the closest one. It then
        /// moves the active chooser to that element's child index and swaps the two sequence
        /// numbers.
        /// </summary>
        private void btnLayerUp_Click(object sender, EventArgs e) {
            PlayClick();
            ElementChooser CurrentElement = null, SelectedElement = null;
            try {
                // Find the element in the grid that corresponds to the active element.
                foreach(ElementChooser x in tblStepElementLeft.Controls) {
                    if(x.Tag == _activeElement) {
                        CurrentElement = x;
                    }
                }

                // Now, we need to find the next element *above* the current element related to our sequence order.
                ElementInformation NextElement = (from x in _currentJob.Template.Elements where x.CurrentSequence < _activeElement.CurrentSequence && x.Visible orderby x.CurrentSequence descending select x).FirstOrDefault();

                // Search in the form for the associated element in the list.
                foreach(ElementChooser x in tblStepElementLeft.Controls) {
                    if(x.Tag == NextElement) {
                        SelectedElement = x;
                    }
                }

                // Now, see if the selected and current is valid, then move them accorddingly.
                if((SelectedElement != null) && (NextElement != null)) {
                    // Need to swap the sequences in the child controls.
                    tblStepElementLeft.Controls.SetChildIndex(CurrentElement, tblStepElementLeft.Controls.GetChildIndex(SelectedElement));

                    // Need to swap the current sequence of the elements.
                    int Seq = _activeElement.CurrentSequence;
                    _activeElement.CurrentSequence = NextElement.CurrentSequence;
                    NextElement.CurrentSequence = Seq;
                }
            } catch {
            }

            // Fix the enabled properties of the up and down buttons.
            try {
                btnLayerDown.Enabled = tblStepElementLeft.Controls.GetChildIndex(CurrentElement) < (tblStepElementLeft.Controls.Count - 1);
                btnLayerUp.Enabled = tblStepElementLeft.Controls.GetChildIndex(CurrentElement) > 1;
            } catch {
            }

            GeneratePreviewImage();
        }

        #endregion

        #region Up, Down, Left, Right Buttons

        /// <summary>
        /// Single-step move: MoveUp reports whether the element changed, and only then is the
        /// preview redrawn by calling tmrPreview_Tick directly.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e) {
            if(!this.ProcessTextChangeEvents) {
                return;
            }

            PlayClick();
            if(_activeElement.MoveUp()) {
                tmrPreview_Tick(sender, e);
            }
        }
        /// <summary>
        /// Same single-step pattern as btnMoveUp_Click, for the other three directions.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e) {
            if(!this.ProcessTextChangeEvents) {
                return;
            }

            PlayClick();
            if(_activeElement.MoveDown()) {
                tmrPreview_Tick(sender, e);
            }
        }
        private void btnMoveLeft_Click(object sender, EventArgs e) {
            if(!this.ProcessTextChangeEvents) {
                return;
            }

            PlayClick();
            if(_activeElement.MoveLeft()) {
                tmrPreview_Tick(sender, e);
            }
        }
        private void btnMoveRight_Click(object sender, EventArgs e) {
            if(!this.ProcessTextChangeEvents) {
                return;
            }

            PlayClick();
            if(_activeElement.MoveRight()) {
                tmrPreview_Tick(sender, e);
            }
        }

        #region Move Up
        /// <summary>
        /// An interval above 100 means the first tick never ran (it is still 250 from MouseDown),
        /// so a short press gets exactly one step here. After any tick the interval is 2, and no
        /// extra step is added.
        /// </summary>
        private void btnMoveUp_MouseUp(object sender, MouseEventArgs e) {
            tmrMove.Stop();
            if(tmrMove.Interval > 100) {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }

        /// <summary>
        /// Leaving the button ends the hold without the extra step that MouseUp can apply.
        /// </summary>
        private void btnMoveUp_MouseLeave(object sender, EventArgs e) {
            tmrMove.Stop();
            _buttonMoving = false;
        }

        /// <summary>
        /// Stores the action that tmrMove_Tick reads and arms the timer; the click sound plays once
        /// per press, not per repeat.
        /// </summary>
        private void btnMoveUp_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.MoveUp;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }

        /// <summary>
        /// First tick fires after the 250 ms hold delay set on MouseDown, then the interval drops
        /// to 2 so holding a button repeats almost continuously. Each tick applies one step of the
        /// action stored in _moveAction.
        /// </summary>
        private void tmrMove_Tick(object sender, EventArgs e) {
            // While text-change processing is suspended the tick does nothing, but the timer keeps
            // running.
            if(!this.ProcessTextChangeEvents) {
                return;
            }

            // With no active element the repeat is stopped rather than retried.
            if(_activeElement == null) {
                tmrMove.Stop();
                return;
            }

            bool Handled = false;
            switch(_moveAction) {
                case MoveTimerAction.MoveUp:
                    Handled = _activeElement.MoveUp();
                    break;
                case MoveTimerAction.MoveDown:
                    Handled = _activeElement.MoveDown();
                    break;
                case MoveTimerAction.MoveLeft:
                    Handled = _activeElement.MoveLeft();
                    break;
                case MoveTimerAction.MoveRight:
                    Handled = _activeElement.MoveRight();
                    break;
                case MoveTimerAction.DecreaseMatrixVertical:
                    // Shrinking takes 2 off the size and moves the origin by 1, so the element
                    // keeps its centre, and it stops once the height is 3 or less. Example: Y 10
                    // with height 20 becomes Y 11 with height 18.
                    RectangleF TempPosition = _activeElement.CurrentPosition;
                    if(TempPosition.Height > 3) {
                        _activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X, _activeElement.CurrentPosition.Y + 1, _activeElement.CurrentPosition.Width, _activeElement.CurrentPosition.Height - 2);
                        Handled = true;
                    }
                    break;
                case MoveTimerAction.IncreaseMatrixVertical:
                    // Growing moves the origin back by 1 and adds 2, keeping the centre fixed,
                    // with no upper limit.
                    _activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X, _activeElement.CurrentPosition.Y - 1, _activeElement.CurrentPosition.Width, _activeElement.CurrentPosition.Height + 2);
                    Handled = true;
                    break;
                case MoveTimerAction.DecreaseMatrixHorizontal:
                    RectangleF TempPosition2 = _activeElement.CurrentPosition;
                    // Horizontal shrinking stops at a width of 3 or less. Example: width 4 becomes
                    // width 2 at X + 1, and later ticks leave it alone.
                    if(TempPosition2.Width > 3) {
                        _activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X + 1, _activeElement.CurrentPosition.Y, _activeElement.CurrentPosition.Width - 2, _activeElement.CurrentPosition.Height);
                        Handled = true;
                    }
                    break;
                case MoveTimerAction.IncreaseMatrixHorizontal:
                    _activeElement.CurrentPosition = new RectangleF(_activeElement.CurrentPosition.X - 1, _activeElement.CurrentPosition.Y, _activeElement.CurrentPosition.Width + 2, _activeElement.CurrentPosition.Height);
                    Handled = true;
                    break;

                case MoveTimerAction.SetSpecificLocation:
                    // Reads the typed X and Y. If either fails to parse, the tick returns before
                    // the text boxes are rewritten or the interval changes. Values above 100 are
                    // capped at 100, while lower values, negatives included, are kept.
                    float XInput, YInput;
                    if(float.TryParse(txtXPos.Text, out XInput)) {
                        if(float.TryParse(txtYPos.Text, out YInput)) {
                            if(XInput > 100) {
                                XInput = 100;
                            }

                            if(YInput > 100) {
                                YInput = 100;
                            }

                            _activeElement.CurrentPosition = new RectangleF(XInput, YInput, _activeElement.CurrentPosition.Width, _activeElement.CurrentPosition.Height);
                            Handled = true;
                            break;
                        } else {
                            return;
                        }
                    } else {
                        return;
                    }
            }

            // Return the current position of the text.
            txtXPos.Text = _activeElement.CurrentPosition.X.ToString();
            txtYPos.Text = _activeElement.CurrentPosition.Y.ToString();

            // The text boxes above are rewritten on every completed tick, even when nothing moved;
            // the preview is redrawn only when the action changed the element.
            if(Handled) {
                tmrPreview_Tick(null, null);
            }

            // The small interval also tells the MouseUp handlers that a tick has already run, so
            // they skip their extra step.
            tmrMove.Interval = 2;
        }
        #endregion
        #region Move Down
        /// <summary>
        /// Move down, left and right and the resize buttons follow the same MouseDown, MouseLeave
        /// and MouseUp pattern as move up; they differ only in the action they store.
        /// </summary>
        private void btnMoveDown_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.MoveDown;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }

        private void btnMoveDown_MouseLeave(object sender, EventArgs e) {
            tmrMove.Stop();
            _buttonMoving = false;
        }

        private void btnMoveDown_MouseUp(object sender, MouseEventArgs e) {
            tmrMove.Stop();
            if(tmrMove.Interval > 100) {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }
        #endregion
        #region Move Left
        private void btnMoveLeft_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.MoveLeft;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }

        private void btnMoveLeft_MouseLeave(object sender, EventArgs e) {
            tmrMove.Stop();
            _buttonMoving = false;
        }

        private void btnMoveLeft_MouseUp(object sender, MouseEventArgs e) {
            tmrMove.Stop();
            if(tmrMove.Interval > 100) {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }
        #endregion
        private void btnMoveRight_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.MoveRight;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }

        private void btnMoveRight_MouseLeave(object sender, EventArgs e) {
            tmrMove.Stop();
            _buttonMoving = false;
        }

        private void btnMoveRight_MouseUp(object sender, MouseEventArgs e) {
            tmrMove.Stop();
            if(tmrMove.Interval > 100) {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }

        #region Increasing and Decreasing Elements
        /// <summary>
        /// Resize buttons share tmrMove; each tick changes the chosen dimension by 2 around a fixed
        /// centre.
        /// </summary>
        private void btnIncreaseVertical_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.IncreaseMatrixVertical;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }

        private void btnIncreaseVertical_MouseLeave(object sender, EventArgs e) {
            tmrMove.Stop();
            _buttonMoving = false;
        }

        private void btnIncreaseVertical_MouseUp(object sender, MouseEventArgs e) {
            tmrMove.Stop();
            if(tmrMove.Interval > 100) {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }

        private void btnDecreaseVertical_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.DecreaseMatrixVertical;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }

        private void btnDecreaseVertical_MouseLeave(object sender, EventArgs e) {
            tmrMove.Stop();
            _buttonMoving = false;
        }

        private void btnDecreaseVertical_MouseUp(object sender, MouseEventArgs e) {
            tmrMove.Stop();
            if(tmrMove.Interval > 100) {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }

        private void btnIncreaseHorizontal_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.IncreaseMatrixHorizontal;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }

        private void btnIncreaseHorizontal_MouseLeave(object sender, EventArgs e) {
            tmrMove.Stop();
            _buttonMoving = false;
        }

        private void btnIncreaseHorizontal_MouseUp(object sender, MouseEventArgs e) {
            tmrMove.Stop();
            if(tmrMove.Interval > 100) {
                tmrMove_Tick(null, null);
            }
            _buttonMoving = false;
        }

        /// <summary>
        /// Starts a held horizontal shrink; tmrMove_Tick stops narrowing once the width reaches 3
        /// or less.
        /// </summary>
        private void btnDecreaseHorizontal_MouseDown(object sender, MouseEventArgs e) {
            _buttonMoving = true;
            _moveAction = MoveTimerAction.DecreaseMatrixHorizontal;
            tmrMove.Interval = 250;
            tmrMove.Start();
            PlayClick();
        }
        #endregion
        #endregion
    }
}
