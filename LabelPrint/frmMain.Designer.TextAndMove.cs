/*
 * Continues the form's setup by laying out and styling the Text and Element panels and attaching
 * their event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;

namespace Aldevia.LabelPrint
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Every control must already be constructed, since this only sets properties on them;
        /// rotation, colour, rounding and opacity buttons share btnElements_CheckedChanged.
        /// </summary>
        private void InitializeComponentPart2()
        {
            treeFilesystem.Size = new Size(447, 23);
            treeFilesystem.TabIndex = 15;
            treeFilesystem.BeforeExpand += treeFilesystem_BeforeExpand;
            treeFilesystem.BeforeSelect += treeFilesystem_BeforeSelect;
            treeFilesystem.AfterSelect += treeFilesystem_AfterSelect;
            // 
            // grpText
            // 
            grpText.Anchor = AnchorStyles.Left;
            grpText.Controls.Add(btnTextAlign);
            grpText.Controls.Add(btnTextRotation);
            grpText.Controls.Add(btnUnderline);
            grpText.Controls.Add(btnItalic);
            grpText.Controls.Add(btnBold);
            grpText.Controls.Add(btnColourDropdown);
            grpText.Controls.Add(txtFontSize);
            grpText.Controls.Add(txtElementText);
            grpText.Controls.Add(lstFonts);
            grpText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grpText.ForeColor = Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            grpText.Location = new Point(8, 121);
            grpText.Name = "grpText";
            grpText.Size = new Size(439, 195);
            grpText.TabIndex = 0;
            grpText.TabStop = false;
            grpText.Text = "Text";
            // 
            // btnTextAlign
            // 
            btnTextAlign.AutoSize = true;
            btnTextAlign.ButtonStyle = ButtonStyle.Cluster;
            btnTextAlign.Location = new Point(370, 132);
            btnTextAlign.Name = "btnTextAlign";
            btnTextAlign.Size = new Size(51, 51);
            btnTextAlign.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnTextAlign.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnTextAlign.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnTextAlign.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnTextAlign.StateCheckedNormal.Border.Width = 3;
            btnTextAlign.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnTextAlign.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnTextAlign.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnTextAlign.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnTextAlign.StateCheckedPressed.Border.Width = 3;
            btnTextAlign.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnTextAlign.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnTextAlign.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnTextAlign.StateCommon.Back.Color1 = Color.Transparent;
            btnTextAlign.StateCommon.Back.Color2 = Color.Transparent;
            btnTextAlign.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnTextAlign.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnTextAlign.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnTextAlign.StateCommon.Border.Rounding = 5;
            btnTextAlign.StateCommon.Content.Padding = new Padding(0);
            btnTextAlign.StateCommon.Content.ShortText.Color1 = Color.FromArgb(23, 106, 153);
            btnTextAlign.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnTextAlign.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnTextAlign.StateNormal.Back.Color1 = Color.Transparent;
            btnTextAlign.StateNormal.Back.Color2 = Color.LightGray;
            btnTextAlign.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnTextAlign.StatePressed.Back.Color1 = Color.Transparent;
            btnTextAlign.StatePressed.Back.Color2 = Color.LightGray;
            btnTextAlign.StateTracking.Back.Color1 = Color.Transparent;
            btnTextAlign.StateTracking.Back.Color2 = Color.Gray;
            btnTextAlign.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnTextAlign.TabIndex = 21;
            btnTextAlign.TabStop = false;
            btnTextAlign.UseMnemonic = false;
            btnTextAlign.Values.Text = "";
            btnTextAlign.CheckedChanged += btnTextAlign_CheckedChanged;
            btnTextAlign.Click += btnTextAlign_Click;
            // 
            // btnTextRotation
            // 
            btnTextRotation.AutoSize = true;
            btnTextRotation.ButtonStyle = ButtonStyle.Cluster;
            btnTextRotation.Location = new Point(226, 132);
            btnTextRotation.Name = "btnTextRotation";
            btnTextRotation.Size = new Size(51, 51);
            btnTextRotation.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnTextRotation.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnTextRotation.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnTextRotation.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnTextRotation.StateCheckedNormal.Border.Width = 3;
            btnTextRotation.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnTextRotation.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnTextRotation.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnTextRotation.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnTextRotation.StateCheckedPressed.Border.Width = 3;
            btnTextRotation.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnTextRotation.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnTextRotation.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnTextRotation.StateCommon.Back.Color1 = Color.Transparent;
            btnTextRotation.StateCommon.Back.Color2 = Color.Transparent;
            btnTextRotation.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnTextRotation.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnTextRotation.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnTextRotation.StateCommon.Border.Rounding = 5;
            btnTextRotation.StateCommon.Content.Padding = new Padding(0);
            btnTextRotation.StateCommon.Content.ShortText.Color1 = Color.FromArgb(23, 106, 153);
            btnTextRotation.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnTextRotation.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnTextRotation.StateNormal.Back.Color1 = Color.Transparent;
            btnTextRotation.StateNormal.Back.Color2 = Color.LightGray;
            btnTextRotation.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnTextRotation.StatePressed.Back.Color1 = Color.Transparent;
            btnTextRotation.StatePressed.Back.Color2 = Color.LightGray;
            btnTextRotation.StateTracking.Back.Color1 = Color.Transparent;
            btnTextRotation.StateTracking.Back.Color2 = Color.Gray;
            btnTextRotation.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnTextRotation.TabIndex = 20;
            btnTextRotation.TabStop = false;
            btnTextRotation.UseMnemonic = false;
            btnTextRotation.Values.Text = "";
            btnTextRotation.CheckedChanged += btnElements_CheckedChanged;
            btnTextRotation.Click += btnTextRotation_Click;
            // 
            // btnUnderline
            // 
            btnUnderline.ButtonStyle = ButtonStyle.Cluster;
            btnUnderline.Location = new Point(154, 132);
            btnUnderline.Name = "btnUnderline";
            btnUnderline.Size = new Size(51, 51);
            btnUnderline.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnUnderline.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnUnderline.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnUnderline.StateCheckedNormal.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnUnderline.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnUnderline.StateCheckedNormal.Border.Width = 3;
            btnUnderline.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnUnderline.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnUnderline.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnUnderline.StateCheckedPressed.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnUnderline.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnUnderline.StateCheckedPressed.Border.Width = 3;
            btnUnderline.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnUnderline.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnUnderline.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnUnderline.StateCommon.Back.Color1 = Color.Transparent;
            btnUnderline.StateCommon.Back.Color2 = Color.Transparent;
            btnUnderline.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnUnderline.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnUnderline.StateCommon.Border.Rounding = 5;
            btnUnderline.StateCommon.Content.ShortText.Font = new Font("Segoe UI Symbol", 18f, FontStyle.Underline);
            btnUnderline.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnUnderline.StateNormal.Back.Color1 = Color.Transparent;
            btnUnderline.StateNormal.Back.Color2 = Color.LightGray;
            btnUnderline.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnUnderline.StatePressed.Back.Color1 = Color.Transparent;
            btnUnderline.StatePressed.Back.Color2 = Color.LightGray;
            btnUnderline.StateTracking.Back.Color1 = Color.Transparent;
            btnUnderline.StateTracking.Back.Color2 = Color.Gray;
            btnUnderline.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnUnderline.TabIndex = 19;
            btnUnderline.TabStop = false;
            btnUnderline.UseMnemonic = false;
            btnUnderline.Values.Text = "";
            btnUnderline.CheckedChanged += btnUnderline_Click;
            // 
            // btnItalic
            // 
            btnItalic.ButtonStyle = ButtonStyle.Cluster;
            btnItalic.Location = new Point(82, 132);
            btnItalic.Name = "btnItalic";
            btnItalic.Size = new Size(51, 51);
            btnItalic.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnItalic.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnItalic.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnItalic.StateCheckedNormal.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnItalic.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnItalic.StateCheckedNormal.Border.Width = 3;
            btnItalic.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnItalic.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnItalic.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnItalic.StateCheckedPressed.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnItalic.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnItalic.StateCheckedPressed.Border.Width = 3;
            btnItalic.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnItalic.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnItalic.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnItalic.StateCommon.Back.Color1 = Color.Transparent;
            btnItalic.StateCommon.Back.Color2 = Color.Transparent;
            btnItalic.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnItalic.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnItalic.StateCommon.Border.Rounding = 5;
            btnItalic.StateCommon.Content.ShortText.Font = new Font("Segoe UI Symbol", 18f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            btnItalic.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnItalic.StateNormal.Back.Color1 = Color.Transparent;
            btnItalic.StateNormal.Back.Color2 = Color.LightGray;
            btnItalic.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnItalic.StatePressed.Back.Color1 = Color.Transparent;
            btnItalic.StatePressed.Back.Color2 = Color.LightGray;
            btnItalic.StateTracking.Back.Color1 = Color.Transparent;
            btnItalic.StateTracking.Back.Color2 = Color.Gray;
            btnItalic.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnItalic.TabIndex = 18;
            btnItalic.TabStop = false;
            btnItalic.UseMnemonic = false;
            btnItalic.Values.Text = "";
            btnItalic.CheckedChanged += btnItalic_Click;
            // 
            // btnBold
            // 
            btnBold.ButtonStyle = ButtonStyle.Cluster;
            btnBold.Location = new Point(10, 132);
            btnBold.Name = "btnBold";
            btnBold.Size = new Size(51, 51);
            btnBold.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnBold.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnBold.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnBold.StateCheckedNormal.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnBold.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnBold.StateCheckedNormal.Border.Width = 3;
            btnBold.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnBold.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnBold.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnBold.StateCheckedPressed.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnBold.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnBold.StateCheckedPressed.Border.Width = 3;
            btnBold.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnBold.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnBold.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnBold.StateCommon.Back.Color1 = Color.Transparent;
            btnBold.StateCommon.Back.Color2 = Color.Transparent;
            btnBold.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnBold.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnBold.StateCommon.Border.Rounding = 5;
            btnBold.StateCommon.Content.ShortText.Font = new Font("Segoe UI Symbol", 18f, FontStyle.Bold);
            btnBold.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnBold.StateNormal.Back.Color1 = Color.Transparent;
            btnBold.StateNormal.Back.Color2 = Color.LightGray;
            btnBold.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnBold.StatePressed.Back.Color1 = Color.Transparent;
            btnBold.StatePressed.Back.Color2 = Color.LightGray;
            btnBold.StateTracking.Back.Color1 = Color.Transparent;
            btnBold.StateTracking.Back.Color2 = Color.Gray;
            btnBold.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnBold.TabIndex = 17;
            btnBold.TabStop = false;
            btnBold.UseMnemonic = false;
            btnBold.Values.Text = "";
            btnBold.CheckedChanged += btnBold_Click;
            // 
            // btnColourDropdown
            // 
            btnColourDropdown.AutoSize = true;
            btnColourDropdown.ButtonStyle = ButtonStyle.Cluster;
            btnColourDropdown.Location = new Point(298, 132);
            btnColourDropdown.Name = "btnColourDropdown";
            btnColourDropdown.Size = new Size(51, 51);
            btnColourDropdown.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnColourDropdown.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnColourDropdown.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnColourDropdown.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnColourDropdown.StateCheckedNormal.Border.Width = 3;
            btnColourDropdown.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnColourDropdown.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnColourDropdown.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnColourDropdown.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnColourDropdown.StateCheckedPressed.Border.Width = 3;
            btnColourDropdown.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnColourDropdown.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnColourDropdown.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnColourDropdown.StateCommon.Back.Color1 = Color.Transparent;
            btnColourDropdown.StateCommon.Back.Color2 = Color.Transparent;
            btnColourDropdown.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnColourDropdown.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnColourDropdown.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnColourDropdown.StateCommon.Border.Rounding = 5;
            btnColourDropdown.StateCommon.Content.Padding = new Padding(0);
            btnColourDropdown.StateCommon.Content.ShortText.Color1 = Color.FromArgb(23, 106, 153);
            btnColourDropdown.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnColourDropdown.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnColourDropdown.StateNormal.Back.Color1 = Color.Transparent;
            btnColourDropdown.StateNormal.Back.Color2 = Color.LightGray;
            btnColourDropdown.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnColourDropdown.StatePressed.Back.Color1 = Color.Transparent;
            btnColourDropdown.StatePressed.Back.Color2 = Color.LightGray;
            btnColourDropdown.StateTracking.Back.Color1 = Color.Transparent;
            btnColourDropdown.StateTracking.Back.Color2 = Color.Gray;
            btnColourDropdown.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnColourDropdown.TabIndex = 15;
            btnColourDropdown.TabStop = false;
            btnColourDropdown.UseMnemonic = false;
            btnColourDropdown.Values.Text = "";
            btnColourDropdown.CheckedChanged += btnElements_CheckedChanged;
            btnColourDropdown.Click += btnColourDropdown_Click;
            // 
            // txtFontSize
            // 
            txtFontSize.ButtonSpecs.AddRange(new ButtonSpecAny[] { btnFontMinus, btnFontPlus });
            txtFontSize.Location = new Point(275, 86);
            txtFontSize.Margin = new Padding(0);
            txtFontSize.MaxLength = 255;
            txtFontSize.Name = "txtFontSize";
            txtFontSize.Size = new Size(149, 29);
            txtFontSize.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            txtFontSize.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            txtFontSize.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.None;
            txtFontSize.StateCommon.Border.Rounding = 5;
            txtFontSize.StateCommon.Content.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtFontSize.StateCommon.Content.Padding = new Padding(0);
            txtFontSize.TabIndex = 4;
            txtFontSize.TextAlign = HorizontalAlignment.Center;
            txtFontSize.UseMnemonic = false;
            txtFontSize.TextChanged += txtFontSize_TextChanged;
            txtFontSize.KeyPress += txtFontSize_KeyPress;
            // 
            // btnFontMinus
            // 
            btnFontMinus.Edge = PaletteRelativeEdgeAlign.Near;
            btnFontMinus.Style = PaletteButtonStyle.ListItem;
            btnFontMinus.Type = PaletteButtonSpecStyle.DropDown;
            btnFontMinus.UniqueName = "D33D583EAEFD44B2709F015B821F48CB";
            btnFontMinus.Click += btnFontMinus_Click;
            // 
            // btnFontPlus
            // 
            btnFontPlus.Style = PaletteButtonStyle.ListItem;
            btnFontPlus.Type = PaletteButtonSpecStyle.DropDown;
            btnFontPlus.UniqueName = "83B4197FAF324AE399935F7C9E5FB412";
            btnFontPlus.Click += btnFontPlus_Click;
            // 
            // txtElementText
            // 
            txtElementText.Location = new Point(10, 27);
            txtElementText.MaxLength = 255;
            txtElementText.Multiline = true;
            txtElementText.Name = "txtElementText";
            txtElementText.ScrollBars = ScrollBars.Vertical;
            txtElementText.Size = new Size(415, 53);
            txtElementText.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            txtElementText.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            txtElementText.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.None;
            txtElementText.StateCommon.Border.Rounding = 5;
            txtElementText.StateCommon.Content.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtElementText.TabIndex = 1;
            txtElementText.UseMnemonic = false;
            txtElementText.TextChanged += txtElementText_TextChanged;
            // 
            // lstFonts
            // 
            lstFonts.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            lstFonts.AutoCompleteSource = AutoCompleteSource.ListItems;
            lstFonts.DropButtonStyle = ButtonStyle.Command;
            lstFonts.DropDownStyle = ComboBoxStyle.DropDownList;
            lstFonts.DropDownWidth = 300;
            lstFonts.Location = new Point(10, 86);
            lstFonts.MaxDropDownItems = 15;
            lstFonts.Name = "lstFonts";
            lstFonts.Size = new Size(259, 31);
            lstFonts.Sorted = true;
            lstFonts.StateCommon.ComboBox.Border.Color1 = Color.FromArgb(23, 106, 153);
            lstFonts.StateCommon.ComboBox.Border.DrawBorders = PaletteDrawBorders.All;
            lstFonts.StateCommon.ComboBox.Border.GraphicsHint = PaletteGraphicsHint.None;
            lstFonts.StateCommon.ComboBox.Border.Rounding = 5;
            lstFonts.StateCommon.ComboBox.Content.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lstFonts.StateCommon.DropBack.Color1 = Color.White;
            lstFonts.StateCommon.DropBack.GraphicsHint = PaletteGraphicsHint.None;
            lstFonts.StateCommon.Item.Content.Image.ImageH = PaletteRelativeAlign.Far;
            lstFonts.StateCommon.Item.Content.Image.ImageV = PaletteRelativeAlign.Center;
            lstFonts.StateCommon.Item.Content.ShortText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lstFonts.StateCommon.Item.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            lstFonts.StateCommon.Item.Content.ShortText.ImageStyle = PaletteImageStyle.TopLeft;
            lstFonts.TabIndex = 3;
            lstFonts.UseMnemonic = false;
            lstFonts.SelectedIndexChanged += lstFonts_SelectedIndexChanged;
            // 
            // grpMove
            // 
            grpMove.Anchor = AnchorStyles.Left;
            grpMove.Controls.Add(txtYPos);
            grpMove.Controls.Add(lblY);
            grpMove.Controls.Add(txtXPos);
            grpMove.Controls.Add(lblX);
            grpMove.Controls.Add(lblAbsolutePosition);
            grpMove.Controls.Add(btnSC);
            grpMove.Controls.Add(btnRounding);
            grpMove.Controls.Add(btnOpacity);
            grpMove.Controls.Add(btnLayerDown);
            grpMove.Controls.Add(btnLayerUp);
            grpMove.Controls.Add(btnElementBackground);
            grpMove.Controls.Add(btnDecreaseHorizontal);
            grpMove.Controls.Add(btnMoveRight);
            grpMove.Controls.Add(btnIncreaseHorizontal);
            grpMove.Controls.Add(btnMoveLeft);
            grpMove.Controls.Add(btnDecreaseVertical);
            grpMove.Controls.Add(btnMoveDown);
            grpMove.Controls.Add(btnIncreaseVertical);
            grpMove.Controls.Add(btnMoveUp);
            grpMove.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grpMove.ForeColor = Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            grpMove.Location = new Point(7, 316);
            grpMove.Name = "grpMove";
            grpMove.Size = new Size(439, 230);
            grpMove.TabIndex = 12;
            grpMove.TabStop = false;
            grpMove.Text = "Element";
            // 
            // txtYPos
            // 
            txtYPos.Location = new Point(155, 186);
            txtYPos.Name = "txtYPos";
            txtYPos.Size = new Size(80, 27);
            txtYPos.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            txtYPos.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            txtYPos.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.None;
            txtYPos.StateCommon.Border.Rounding = 5;
            txtYPos.StateCommon.Content.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtYPos.TabIndex = 28;
            txtYPos.TextChanged += txtYPos_TextChanged;
            // 
            // lblY
            // 
            lblY.AutoSize = true;
            lblY.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblY.ForeColor = Color.Black;
            lblY.Location = new Point(129, 190);
            lblY.Name = "lblY";
            lblY.Size = new Size(20, 20);
            lblY.TabIndex = 27;
            lblY.Text = "Y";
            // 
            // txtXPos
            // 
            txtXPos.Location = new Point(32, 186);
            txtXPos.Name = "txtXPos";
            txtXPos.Size = new Size(80, 27);
            txtXPos.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            txtXPos.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            txtXPos.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.None;
            txtXPos.StateCommon.Border.Rounding = 5;
            txtXPos.StateCommon.Content.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtXPos.TabIndex = 26;
            txtXPos.TextChanged += txtXPos_TextChanged;
            // 
            // lblX
            // 
            lblX.AutoSize = true;
            lblX.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblX.ForeColor = Color.Black;
            lblX.Location = new Point(10, 190);
            lblX.Name = "lblX";
            lblX.Size = new Size(20, 20);
            lblX.TabIndex = 25;
            lblX.Text = "X";
            // 
            // lblAbsolutePosition
            // 
            lblAbsolutePosition.AutoSize = true;
            lblAbsolutePosition.Location = new Point(10, 162);
            lblAbsolutePosition.Name = "lblAbsolutePosition";
            lblAbsolutePosition.Size = new Size(155, 24);
            lblAbsolutePosition.TabIndex = 24;
            lblAbsolutePosition.Text = "Absolute Position";
            // 
            // btnSC
            // 
            btnSC.AutoSize = true;
            btnSC.ButtonStyle = ButtonStyle.Cluster;
            btnSC.Location = new Point(371, 169);
            btnSC.Name = "btnSC";
            btnSC.Size = new Size(51, 51);
            btnSC.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnSC.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnSC.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnSC.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnSC.StateCheckedNormal.Border.Width = 3;
            btnSC.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnSC.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnSC.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnSC.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnSC.StateCheckedPressed.Border.Width = 3;
            btnSC.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnSC.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnSC.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnSC.StateCommon.Back.Color1 = Color.Transparent;
            btnSC.StateCommon.Back.Color2 = Color.Transparent;
            btnSC.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnSC.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnSC.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnSC.StateCommon.Border.Rounding = 5;
            btnSC.StateCommon.Content.Padding = new Padding(0);
            btnSC.StateCommon.Content.ShortText.Color1 = Color.FromArgb(23, 106, 153);
            btnSC.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnSC.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnSC.StateNormal.Back.Color1 = Color.Transparent;
            btnSC.StateNormal.Back.Color2 = Color.LightGray;
            btnSC.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnSC.StatePressed.Back.Color1 = Color.Transparent;
            btnSC.StatePressed.Back.Color2 = Color.LightGray;
            btnSC.StateTracking.Back.Color1 = Color.Transparent;
            btnSC.StateTracking.Back.Color2 = Color.Gray;
            btnSC.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnSC.TabIndex = 23;
            btnSC.TabStop = false;
            btnSC.UseMnemonic = false;
            btnSC.Values.Text = "";
            btnSC.Visible = false;
            btnSC.Click += btnSC_Click;
            // 
            // btnRounding
            // 
            btnRounding.AutoSize = true;
            btnRounding.ButtonStyle = ButtonStyle.Cluster;
            btnRounding.Location = new Point(299, 169);
            btnRounding.Name = "btnRounding";
            btnRounding.Size = new Size(51, 51);
            btnRounding.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnRounding.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnRounding.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnRounding.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnRounding.StateCheckedNormal.Border.Width = 3;
            btnRounding.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnRounding.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnRounding.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnRounding.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnRounding.StateCheckedPressed.Border.Width = 3;
            btnRounding.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnRounding.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnRounding.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnRounding.StateCommon.Back.Color1 = Color.Transparent;
            btnRounding.StateCommon.Back.Color2 = Color.Transparent;
            btnRounding.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnRounding.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnRounding.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnRounding.StateCommon.Border.Rounding = 5;
            btnRounding.StateCommon.Content.Padding = new Padding(0);
            btnRounding.StateCommon.Content.ShortText.Color1 = Color.FromArgb(23, 106, 153);
            btnRounding.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnRounding.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnRounding.StateNormal.Back.Color1 = Color.Transparent;
            btnRounding.StateNormal.Back.Color2 = Color.LightGray;
            btnRounding.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnRounding.StatePressed.Back.Color1 = Color.Transparent;
            btnRounding.StatePressed.Back.Color2 = Color.LightGray;
            btnRounding.StateTracking.Back.Color1 = Color.Transparent;
            btnRounding.StateTracking.Back.Color2 = Color.Gray;
            btnRounding.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnRounding.TabIndex = 22;
            btnRounding.TabStop = false;
            btnRounding.UseMnemonic = false;
            btnRounding.Values.Text = "";
            btnRounding.CheckedChanged += btnElements_CheckedChanged;
            btnRounding.Click += btnRounding_Click;
            // 
            // btnOpacity
            // 
            btnOpacity.AutoSize = true;
            btnOpacity.ButtonStyle = ButtonStyle.Cluster;
            btnOpacity.Location = new Point(298, 101);
            btnOpacity.Name = "btnOpacity";
            btnOpacity.Size = new Size(51, 51);
            btnOpacity.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnOpacity.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnOpacity.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnOpacity.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnOpacity.StateCheckedNormal.Border.Width = 3;
            btnOpacity.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnOpacity.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnOpacity.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnOpacity.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnOpacity.StateCheckedPressed.Border.Width = 3;
            btnOpacity.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnOpacity.StateCheckedTracking.Back.Color2 = Color.Transparent;
            btnOpacity.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Rounding5;
            btnOpacity.StateCommon.Back.Color1 = Color.Transparent;
            btnOpacity.StateCommon.Back.Color2 = Color.Transparent;
            btnOpacity.StateCommon.Back.GraphicsHint = PaletteGraphicsHint.None;
            btnOpacity.StateCommon.Border.Color1 = Color.FromArgb(23, 106, 153);
            btnOpacity.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnOpacity.StateCommon.Border.Rounding = 5;
            btnOpacity.StateCommon.Content.Padding = new Padding(0);
            btnOpacity.StateCommon.Content.ShortText.Color1 = Color.FromArgb(23, 106, 153);
            btnOpacity.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnOpacity.StateCommon.Content.ShortText.Hint = PaletteTextHint.AntiAlias;
            btnOpacity.StateNormal.Back.Color1 = Color.Transparent;
            btnOpacity.StateNormal.Back.Color2 = Color.LightGray;
            btnOpacity.StateNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLight;
            btnOpacity.StatePressed.Back.Color1 = Color.Transparent;
            btnOpacity.StatePressed.Back.Color2 = Color.LightGray;
            btnOpacity.StateTracking.Back.Color1 = Color.Transparent;
            btnOpacity.StateTracking.Back.Color2 = Color.Gray;
            btnOpacity.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnOpacity.TabIndex = 21;
            btnOpacity.TabStop = false;
            btnOpacity.UseMnemonic = false;
            btnOpacity.Values.Text = "";
            btnOpacity.CheckedChanged += btnElements_CheckedChanged;
            btnOpacity.Click += btnOpacity_Click;
            // 
            // btnLayerDown
            // 
            btnLayerDown.AutoSize = true;
            btnLayerDown.ButtonStyle = ButtonStyle.Cluster;
            btnLayerDown.Location = new Point(371, 33);
            btnLayerDown.Name = "btnLayerDown";
            btnLayerDown.Size = new Size(51, 51);
            btnLayerDown.StateCheckedNormal.Back.Color1 = Color.LightGray;
            btnLayerDown.StateCheckedNormal.Back.Color2 = Color.Transparent;
            btnLayerDown.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnLayerDown.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
            btnLayerDown.StateCheckedNormal.Border.Width = 3;
            btnLayerDown.StateCheckedPressed.Back.Color1 = Color.LightGray;
            btnLayerDown.StateCheckedPressed.Back.Color2 = Color.Transparent;
            btnLayerDown.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
            btnLayerDown.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnLayerDown.StateCheckedPressed.Border.Width = 3;
            btnLayerDown.StateCheckedTracking.Back.Color1 = Color.LightGray;
            btnLayerDown.StateCheckedTracking.Back.Color2 = Color.Transparent;
        }
    }
}
